using System.Drawing;
using System.Windows.Forms;
using MyData.Components.Component.ViewParser;
using MyData.Components.ValuationPatterns.Selector;

namespace MyData.Components.Component.GuiComponents
{
    /// <summary>
    /// Builds the "valuationPatternSelector" tag: a drop-down of the valuation pattern codes
    /// (ValuationPatternSelector), bound through its edit value to the pattern code field.
    /// </summary>
    public class ValuationPatternSelectorGuiControl : GuiControl<ValuationPatternSelector>
    {
        public const string XmlTag = "valuationPatternSelector";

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
            control.Size = new Size(140, 20);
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
