using System.Windows.Forms;
using MyData.Components.Component.ViewParser;
using MyData.Components.ValuationPatterns.Selector;

namespace MyData.Components.Component.GuiComponents
{
    /// <summary>
    /// Builds the "valuationPatternSelector" tag of a category's form into a
    /// <see cref="ValuationPatternSelector"/> (the drop-down of the valuation pattern codes), bound
    /// through EditValue to the field that holds the record's pattern code.
    /// </summary>
    public class ValuationPatternSelectorGuiControl : GuiControl<ValuationPatternSelector>
    {
        public static string XmlTag = "valuationPatternSelector";

        public ValuationPatternSelectorGuiControl()
        {
            Attributes.Add(new ControlAttribute<ValuationPatternSelector, bool>("readOnly", SetReadOnly, false, DefaultValueParser<bool>.ParseValue));
        }

        private static void SetReadOnly(ValuationPatternSelector control, bool readOnly)
        {
            control.Properties.ReadOnly = readOnly;
        }

        protected override void DecorateDefaults(IGuiComponent component, ValuationPatternSelector control)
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
