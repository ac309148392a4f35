/*
 * Maps the "componentControl" tag to a ComponentTextEdit, whose EditValue is the property the
 * GuiControl base binds to the component's field.
 */
using System.Windows.Forms;
using MyData.Components.Treatment;
using MyData.Components.AssetRegister;
using Cysalix.Data.Entity;
using MyData.Components.Services;

namespace MyData.Components.Component.GuiComponents
{
    public class ComponentControl : GuiControl<ComponentTextEdit>
    {
        #region Overrides of GuiControl

        public override string ComponentTag { get { return "componentControl"; } }

        public override string DataBindingProperty { get { return "EditValue"; } }
        #endregion
    }
}
