using System.Collections;
using System.Windows.Forms.Design;
using DevExpress.XtraEditors;

namespace Cysalix.Controls.PivotTableChartIntegration
{
    /// <summary>
    /// A designer for the ChartGeneralOptionsButton that sets the default text
    /// </summary>
    public class ChartGeneralOptionsButtonDesigner : ControlDesigner
    {
        /// <summary>
        /// Runs only when the button is first dropped on a design surface, so later text edits are
        /// kept.
        /// </summary>
        public override void InitializeNewComponent(IDictionary defaultValues)
        {
            base.InitializeNewComponent(defaultValues);
            Button.Text = "Pivot Report";
        }

        protected SimpleButton Button
        {
            get { return Component as SimpleButton; }
        }
    }
}
