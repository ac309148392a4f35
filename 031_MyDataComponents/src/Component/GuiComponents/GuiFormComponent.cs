/*
 * Stands for the "form" tag but builds no control: PerformBuildComponent returns null and
 * DataBindingProperty is empty.
 */
using System.Windows.Forms;

namespace MyData.Components.Component.GuiComponents
{
    using Control = System.Windows.Forms.Control;

    public class GuiFormComponent : GuiControl<Control>
    {
        protected override Control PerformBuildComponent()
        {
            return null;
        }

        public override string ComponentTag
        {
            get { return "form"; }
        }

        public override string DataBindingProperty
        {
            get { return string.Empty; }
        }
    }
}
