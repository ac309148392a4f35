/*
 * Builds the "groupbox" container as a DevExpress GroupControl that fills its parent and grows or
 * shrinks with its content, with a fixed caption colour and unwrapped caption text. It registers
 * no attributes, and an empty DataBindingProperty gives it no bound property.
 */
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using MyData.Components;
using MyData.Components.Component.GuiComponents;
using MyData.Components.Services;
using System.Drawing;

namespace MyData.Components.Component.GuiComponents
{
    public class GroupBoxGuiControl : GuiContainerControl<GroupControl>
    {
        protected override void DecorateDefaults(IGuiComponent component, GroupControl control)
        {
            control.Dock = DockStyle.Fill;
            control.AutoSize = true;
            control.AutoSizeMode = AutoSizeMode.GrowAndShrink;

            control.AppearanceCaption.ForeColor = Color.FromArgb(16,139,171);
            control.AppearanceCaption.TextOptions.WordWrap = WordWrap.NoWrap;
        }

        public override string ComponentTag
        {
            get { return "groupbox"; }
        }

        public override string DataBindingProperty
        {
            get { return string.Empty; }
        }
    }
}
