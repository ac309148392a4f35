using System.Windows.Forms;
using MyData.Components.Component.ViewParser;
using MyData.Components.SPI;

namespace MyData.Components.Component.GuiComponents
{
    /// <summary>
    /// Builds the "spiEdit" tag of a category's form into a <see cref="SpiPopupEdit"/>: the condition
    /// (SPI) value, bound through EditValue, picked from the states of the valuation pattern that
    /// the record's field named by the component's valuationPatternRef holds (the edit follows that
    /// field as it changes).
    /// </summary>
    public class SPIEditGuiControl : GuiControl<SpiPopupEdit>
    {
        public static string XmlTag = "spiEdit";

        public SPIEditGuiControl()
        {
            Attributes.Add(new ControlAttribute<SpiPopupEdit, bool>("readOnly", SetReadOnly, false, DefaultValueParser<bool>.ParseValue));
        }

        private static void SetReadOnly(SpiPopupEdit control, bool readOnly)
        {
            control.Properties.ReadOnly = readOnly;
        }

        public override void Decorate(IGuiComponent component, System.Windows.Forms.Control control, BindingSource bindingSource)
        {
            base.Decorate(component, control, bindingSource);
            var edit = control as SpiPopupEdit;
            if (edit == null || bindingSource == null || string.IsNullOrEmpty(component.DependRefName))
            {
                return;
            }
            if (component.Metadata.DataMetadata.ContainsField(component.DependRefName))
            {
                // One way: the pattern comes from the record; the edit never writes it back.
                edit.DataBindings.Add("ValuationPattern", bindingSource, component.DependRefName, true, DataSourceUpdateMode.Never);
            }
        }

        protected override void DecorateDefaults(IGuiComponent component, SpiPopupEdit control)
        {
            control.Anchor = AnchorStyles.Left;
        }

        public override string ComponentTag
        {
            get { return XmlTag; }
        }

        public override string DataBindingProperty
        {
            get { return "EditValue"; }
        }
    }
}
