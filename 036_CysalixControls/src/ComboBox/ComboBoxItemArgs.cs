/*
 * Carries the text to replace, the ComboBoxRowItem involved and the parent form.
 */
using System.Windows.Forms;
using Cysalix.Data.ComboBox.Data;

namespace Cysalix.Controls.ComboBox
{
    public class ComboBoxItemArgs
    {
        public string TextValueToBeReplaced { get; set; }
        public ComboBoxRowItem ModelItem { get; set; }
        public  Form ParentForm { get; set; }
    }
}
