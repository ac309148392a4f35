using System.Data;

namespace MyData.Components.Attachments
{
    /// <summary>
    /// Adds a document to a record or edits one: its file, category, sub-category, description
    /// and whether access to it is restricted.
    /// </summary>
    public class DocumentEditorSingle : AttachmentEditorSingle
    {
        public DocumentEditorSingle(DataRowView rowView, DataColumnCollection dataColumns, string attachmentsPath,
            string assetCategoryName, string assetID, string hintPath)
            : base(rowView, dataColumns, attachmentsPath, assetCategoryName, assetID, hintPath)
        {
            Name = "DocumentEditorSingle";
        }

        protected override string KindName
        {
            get { return "Document"; }
        }
    }
}
