/*
 * Builds a modal picker that lists the presenter's ValidComponentList as checkboxes and writes the
 * ticked ones back to the same presenter. OK sets SelectedComponentList and closes the form with
 * DialogResult.OK. Cancel closes the form without touching the presenter. The presenter must
 * already hold its valid components when the form is built, since the list is filled only once,
 * here.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MyData.Components.AssetRegister;

namespace MyData.Components.AssetImpair.View
{
    /// <summary>
    /// Picks the valuation components of the asset to impair, when it has more than one that can
    /// be: OK needs at least one ticked and hands them to the impairment.
    /// </summary>
    public class AssetImpairChooseComponentForm : XtraForm
    {
        private readonly IAssetImpairMainPresenter _presenter;
        private readonly CheckedListBox componentsList;

        public AssetImpairChooseComponentForm(IAssetImpairMainPresenter presenter)
        {
            _presenter = presenter;
            // DisplayMember makes each item show its Description, and CheckOnClick ticks an item
            // with one click rather than select-then-click.
            componentsList = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true, DisplayMember = "Description", IntegralHeight = false, Name = "componentsList" };
            foreach (var component in presenter.ValidComponentList)
                componentsList.Items.Add(component);
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
            var cancelButton = new SimpleButton { Text = "Cancel", Name = "cancelButton", DialogResult = DialogResult.Cancel };
            // OK has no DialogResult of its own, so a click does not close the form by itself;
            // only accept closes it, once the empty check has passed.
            var okButton = new SimpleButton { Text = "OK", Name = "okButton" };
            okButton.Click += delegate { accept(); };
            buttons.Controls.Add(cancelButton);
            buttons.Controls.Add(okButton);
            // The fill-docked list is added before the bottom strip, so the strip is laid out
            // first and the list takes only the space left.
            Controls.Add(componentsList);
            Controls.Add(buttons);
            CancelButton = cancelButton;
            ClientSize = new Size(300, 220);
            Text = string.Format("Choose components to impair: [Asset ID- {0}]", presenter.CurrentRecordAssetId);
        }

        private void accept()
        {
            // Cast needs every ticked item to be a ValuationComponentDescriptor, which holds
            // because the items all come from ValidComponentList.
            var selected = componentsList.CheckedItems.Cast<ValuationComponentDescriptor>().ToList();
            if (selected.Count == 0)
            {
                XtraMessageBox.Show(this, "Choose at least one component.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The presenter is updated before DialogResult closes the form, so the choice is in
            // place when the dialog returns.
            _presenter.SelectedComponentList = selected;
            DialogResult = DialogResult.OK;
        }
    }
}
