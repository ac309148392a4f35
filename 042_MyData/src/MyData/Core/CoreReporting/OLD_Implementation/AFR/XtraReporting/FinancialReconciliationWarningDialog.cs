/*
 * Builds a yes/no warning form that lists the display names of the given asset categories. The
 * caller reads the answer from the dialog result that the two buttons set. The database service
 * passed in plays no part in the form's contents.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Cysalix.Data.Database;
using DevExpress.XtraEditors;
using MyData.Components.AssetRegister.Data.Metadata;

namespace MyData.Core.CoreReporting.OLD_Implementation.AFR.XtraReporting
{
    /// <summary>
    /// Warns that some of the chosen asset categories have assets without an opening balance, so
    /// their figures will not reconcile, and asks whether to go on: Yes runs the report, No stops.
    /// </summary>
    public class FinancialReconciliationWarningDialog : XtraForm
    {
        public FinancialReconciliationWarningDialog(IEnumerable<IAssetCategoryMetadata> assetCategories, IDatabaseService databaseService)
        {
            Text = "Missing Opening Balance";
            Width = 480;
            Height = 320;
            StartPosition = FormStartPosition.CenterParent;

            var message = new Label
            {
                Dock = DockStyle.Top,
                Height = 60,
                Name = "messageLabel",
                Text = "Some assets of the following asset categories have no opening balance, so the report will not reconcile " +
                       "for them (the Missing Opening Balance report lists them).\nDo you want to continue?"
            };
            var categories = new ListBox { Dock = DockStyle.Fill, Name = "categoryListBox" };
            // Each category adds its UI display name as a plain object item. An empty sequence
            // gives an empty list, and the message still shows.
            categories.Items.AddRange(assetCategories.Select(category => (object)category.UIMetadata.DisplayName).ToArray());
            var yes = new SimpleButton { Text = "Yes", Name = "yesButton", DialogResult = DialogResult.Yes };
            var no = new SimpleButton { Text = "No", Name = "noButton", DialogResult = DialogResult.No };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            // With right-to-left flow the first control added sits rightmost, so No ends up to the
            // right of Yes.
            buttons.Controls.AddRange(new Control[] { no, yes });

            // Docking works from the last added control back to the first. The buttons take the
            // bottom, the label takes the top, and the fill-docked list, added first, gets the
            // space left over. In another order the list would cover the others.
            Controls.Add(categories);
            Controls.Add(message);
            Controls.Add(buttons);
            // Enter answers Yes and Escape answers No, and each closes the form with that result.
            AcceptButton = yes;
            CancelButton = no;
        }
    }
}
