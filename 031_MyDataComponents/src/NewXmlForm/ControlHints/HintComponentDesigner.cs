/*
 * Designer shared by hint components. When a component is newly placed on a design surface, it
 * sets the component's Form to the form that holds its container.
 */
using System.Collections;
using System.ComponentModel.Design;
using System.Windows.Forms;
using Cysalix.Controls.Utilities;

namespace MyData.Components.NewXmlForm.ControlHints
{
    internal class HintComponentDesigner : ComponentDesigner
    {
        public override void InitializeNewComponent(IDictionary defaultValues)
        {
            base.InitializeNewComponent(defaultValues);
            OnNewComponent();
        }

        protected virtual void OnNewComponent()
        {
            HintComponent.Form = DesignerHelper.GetForm(HintComponent.Container);
        }

        protected IHintComponent HintComponent
        {
            // Null when the designed component does not implement IHintComponent.
            get { return Component as IHintComponent; }
        }
    }
}
