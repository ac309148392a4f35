/*
 * Ties the shared combobox controller to the MDComboBox editor and gives it the tag "mdCombobox",
 * the name under which views refer to this control type.
 */
using MyData.Components.MDComboBoxNS;
using MyData.Components.Component.ViewParser;
using System.Windows.Forms;
using MyData.Metadata;
using DevExpress.XtraEditors;
using System.ComponentModel;


namespace MyData.Components.Component.GuiComponents
{
    public class MDComboBoxGuiControl : MDComboBoxGuiControlBase<MDComboBox>
    {
        #region IGuiControl implementation

        /// <summary>
        /// Gets the component tag related to this type of IGuiControl.
        /// </summary>
        public override string ComponentTag
        {
            get
            {
                return "mdCombobox";
            }
        }

        #endregion
    }
}
