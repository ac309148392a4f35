using DevExpress.XtraEditors;

namespace MyData.MyWork.Toolkit
{
    /// <summary>
    /// Limits how many characters a text editor takes, matching the size of the column it edits.
    /// </summary>
    public static class TextControlMaxLengthHelper
    {
        public static void SetMaxLength(this TextEdit textEdit, int maxLength)
        {
            textEdit.Properties.MaxLength = maxLength;
        }
    }
}
