/*
 * Design-time designer for GoToAssetButton: when a new instance is placed on a design surface, it
 * runs the default initialization and then sets the caption to "Go To Asset".
 */
using System.Collections;
using System.Windows.Forms.Design;
using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace MyData.FleetAndPlantManagement.Controls
{
    public class GoToAssetButtonDesigner : ControlDesigner
    {
        public override void InitializeNewComponent(IDictionary defaultValues)
        {
            base.InitializeNewComponent(defaultValues);
            this.Button.Text = "Go To Asset";
        }

        protected SimpleButton Button
        {
            get
            {
                // The as-cast yields null if the designed component is not a SimpleButton.
                return this.Component as SimpleButton;
            }
        } 
    }
}
