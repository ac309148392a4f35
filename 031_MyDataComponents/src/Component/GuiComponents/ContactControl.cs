/*
 * Describes the contactControl component tag for the GUI builder: a ContactButtonEdit bound
 * through its EditValue property. Its readOnly attribute defaults to false and is applied by
 * SetReadOnly.
 */
using System.Windows.Forms;
using Cysalix.Common;
using Cysalix.Controls.Utilities;
using Cysalix.Data.ComboBox.Data;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using MyData.Components.Component.ViewParser;
using MyData.Components.Contact;
using MyData.Components.Services;
using MyData.Controls;
using DevExpress.XtraEditors;

namespace MyData.Components.Component.GuiComponents
{
    public class ContactControl : GuiControl<ContactButtonEdit>
    {
        public ContactControl()
        {
            Attributes.Add(new ControlAttribute<ContactButtonEdit, bool>("readOnly", SetReadOnly, false, DefaultValueParser<bool>.ParseValue));
        }

        /// <summary>
        /// Every editor button is disabled along with ReadOnly, so Select and Remove are blocked as
        /// well as editing.
        /// </summary>
        private static void SetReadOnly(ContactButtonEdit control, bool readOnly)
        {
            control.Properties.ReadOnly = readOnly;
            foreach (EditorButton button in control.Properties.Buttons)
            {
                button.Enabled = !readOnly;
            }
        }

        public override string ComponentTag
        {
            get { return "contactControl"; }
        }

        public override string DataBindingProperty
        {
            get { return "EditValue"; }
        }
    }
}
