using DevExpress.XtraEditors.Controls;

namespace Cysalix.Controls.ComboBox
{
    public partial class RepositoryItemEditableComboBox
    {
        /// <summary>
        /// A typed value is kept as it is, whether or not the list holds it.
        /// </summary>
        private void Properties_ParseEditValue(object sender, ConvertEditValueEventArgs e)
        {
            UpdateIsCurrentValueUnknown(e.Value as string);
        }

        internal void UpdateIsCurrentValueUnknown(object value)
        {
            UpdateIsCurrentValueUnknown(value == null ? null : value.ToString());
        }
    }
}
