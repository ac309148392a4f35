using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MyData.Components.Component.ViewParser;

namespace MyData.Components.Component.GuiComponents
{
    /// <summary>
    /// Builds the "externalHyperLink" tag: the field's value (a web address or a file) as a link
    /// that opens in its own program.
    /// </summary>
    public class ExternalHyperLinkEditGuiControl : GuiControl<HyperLinkEdit>
    {
        public ExternalHyperLinkEditGuiControl()
        {
            Attributes.Add(new ControlAttribute<HyperLinkEdit, bool>("singleClick", SetSingleClick, true, DefaultValueParser<bool>.ParseValue));
        }

        private static void SetSingleClick(HyperLinkEdit control, bool singleClick)
        {
            control.Properties.SingleClick = singleClick;
        }

        protected override void DecorateDefaults(IGuiComponent component, HyperLinkEdit control)
        {
            control.Properties.SingleClick = true;
            control.Size = new Size(240, 20);
            control.Anchor = AnchorStyles.Left;
        }

        public override string ComponentTag
        {
            get { return "externalHyperLink"; }
        }

        public override string DataBindingProperty
        {
            get { return "EditValue"; }
        }
    }
}
