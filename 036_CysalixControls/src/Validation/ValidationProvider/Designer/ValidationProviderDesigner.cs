/*
 * Prepares a validation provider newly placed on a design surface. After the base initialization,
 * it finds the top-level control of the provider's container, sets that control's AutoValidate to
 * EnableAllowFocusChange, and makes it the provider's ParentContainer.
 */
#region

using System.ComponentModel.Design;
using System.Diagnostics;
using System.Windows.Forms;
using Cysalix.Controls.Utilities;

#endregion

namespace Cysalix.Controls.Validation.ValidationProvider.Designer
{
    internal class ValidationProviderDesigner : ComponentDesigner
    {
        protected ValidationProvider ValidationProvider { get { return Component as ValidationProvider; } }

        public override void InitializeNewComponent(System.Collections.IDictionary defaultValues)
        {
            base.InitializeNewComponent(defaultValues);

            OnNewComponent();
        }

        protected virtual void OnNewComponent()
        {
            Debug.Assert(ValidationProvider != null);

            DesignerHelper.GetTopLevelControl(ValidationProvider.Container).AutoValidate = AutoValidate.EnableAllowFocusChange;

            // The provider's setter ignores null and an unchanged value, so this assignment only
            // takes effect for a new non-null control.
            ValidationProvider.ParentContainer = DesignerHelper.GetTopLevelControl(ValidationProvider.Container);
        }
    }
}
