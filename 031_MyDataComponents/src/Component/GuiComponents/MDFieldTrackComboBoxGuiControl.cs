using MyData.Components.MDComboBoxNS;
using MyData.Metadata;
using System.Windows.Forms;

namespace MyData.Components.Component.GuiComponents
{
	/// <summary>
	/// Ui metadata for <see cref="MDFieldTrackComboBox"/>
	/// </summary>
    public class MDFieldTrackComboBoxGuiControl : MDComboBoxGuiControlBase<MDFieldTrackComboBox>
    {
        /// <summary>
        /// Defines the components default behaviour
        /// </summary>
        /// <param name="component">The UI component</param>
        /// <param name="control">The control</param>
        protected override void DecorateDefaults(IGuiComponent component, MDFieldTrackComboBox control)
        {
            base.DecorateDefaults(component, control);
            // The field item is looked up by the component's ref name, so the ref name must match
            // a field in the data metadata.
            control.FieldItem = component.Metadata.DataMetadata.GetFieldItem(component.RefName);
        }

        /// <summary>
        /// The component tag name for this component
        /// </summary>
        public override string ComponentTag
        {
            get { return "mdFieldTrackCombobox"; }
        }
    }
}
