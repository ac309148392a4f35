/*
 * Shows the top of an asset record and passes the user's actions to an IHeaderViewPresenter set
 * through SetPresenter, which must come before any button is used. The presenter pushes changes
 * back: its two read-only events rerun updateReadOnly, and a record change refills the archive
 * list. Choosing an archive entry sets the presenter's CurrentArchiveTimestamp. The disposal panel
 * at the bottom shows after ToggleAssetDisposalVisibility, until HideAssetDisposalInfo or a
 * successful revive hides it.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MyData.Components.AssetDisposal;

namespace MyData.Components.AssetRegister
{
    /// <summary>
    /// The head of an asset record: the application's logo, the category, the asset's ID and name,
    /// the archive being viewed (or the current record), and the disposal of a disposed asset
    /// with the way to revive it.
    /// </summary>
    public class HeaderView : XtraUserControl, IHeaderView
    {
        private IHeaderViewPresenter presenter;
        private readonly PictureEdit logoPictureEdit = new PictureEdit { Width = 80, Dock = DockStyle.Left };
        private readonly LabelControl categoryLabel = new LabelControl { AutoSize = true };
        private readonly TextEdit assetIdTextEdit = new TextEdit { Name = "assetID", Width = 160 };
        private readonly TextEdit assetNameTextEdit = new TextEdit { Name = "assetName", Width = 260 };
        private readonly LabelControl assetIdHintLabel = new LabelControl { AutoSize = true };
        private readonly ComboBoxEdit archiveComboBoxEdit = new ComboBoxEdit { Width = 160 };
        private readonly SimpleButton createArchiveButton = new SimpleButton { Text = "Create Archive" };
        private readonly PanelControl disposalPanel = new PanelControl { Dock = DockStyle.Bottom, Height = 28, Visible = false };
        private readonly LabelControl disposalLabel = new LabelControl { AutoSize = true, Dock = DockStyle.Fill };
        private readonly SimpleButton reviveButton = new SimpleButton { Text = "Revive", Dock = DockStyle.Right };
        /// <summary>
        /// True while code fills or resets the archive list, so the selection handler ignores those
        /// changes.
        /// </summary>
        private bool loadingArchives;

        public HeaderView()
        {
            // Entries can only be picked from the list, never typed.
            archiveComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            var fields = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 4, AutoSize = true };
            fields.Controls.Add(categoryLabel, 0, 0);
            fields.SetColumnSpan(categoryLabel, 4);
            fields.Controls.Add(new LabelControl { Text = "Asset ID:" }, 0, 1);
            fields.Controls.Add(assetIdTextEdit, 1, 1);
            fields.Controls.Add(new LabelControl { Text = "Asset Name:" }, 2, 1);
            fields.Controls.Add(assetNameTextEdit, 3, 1);
            fields.Controls.Add(assetIdHintLabel, 1, 2);
            fields.Controls.Add(new LabelControl { Text = "Viewing:" }, 2, 2);
            var archive = new FlowLayoutPanel { AutoSize = true, Margin = Padding.Empty };
            archive.Controls.Add(archiveComboBoxEdit);
            archive.Controls.Add(createArchiveButton);
            fields.Controls.Add(archive, 3, 2);
            disposalPanel.Controls.Add(disposalLabel);
            disposalPanel.Controls.Add(reviveButton);

            // Controls added later are docked first, so the bottom panel and the left logo take
            // their edges before the fields fill the space that remains.
            Controls.Add(fields);
            Controls.Add(logoPictureEdit);
            Controls.Add(disposalPanel);

            archiveComboBoxEdit.SelectedIndexChanged += archiveComboBoxEdit_SelectedIndexChanged;
            createArchiveButton.Click += (sender, e) => presenter.CreateArchive();
            reviveButton.Click += (sender, e) =>
            {
                // The panel is hidden only when the presenter reports that the revive succeeded.
                if (presenter.ReviveAsset())
                    HideAssetDisposalInfo();
            };
        }

        internal void SetPresenter(IHeaderViewPresenter headerViewPresenter)
        {
            presenter = headerViewPresenter;
            // The link runs both ways, because the presenter gets this view to call back into.
            presenter.View = this;
            logoPictureEdit.Image = presenter.GetLogo();
            // Binds to the assetID and assetName columns of the presenter's binding source, with
            // formatting turned on.
            assetIdTextEdit.DataBindings.Add("EditValue", presenter.BindingSource, "assetID", true);
            assetNameTextEdit.DataBindings.Add("EditValue", presenter.BindingSource, "assetName", true);
            presenter.ReadOnlyChanged += (sender, e) => updateReadOnly();
            presenter.ReadOnlyArchiveChanged += (sender, e) => updateReadOnly();
            presenter.CurrentRecordChanged += (sender, e) => loadArchives();
            // Sets the starting read-only state, because the events fire only on later changes.
            updateReadOnly();
        }

        public void SetAssetInformation(string assetCategoryName)
        {
            categoryLabel.Text = assetCategoryName;
        }

        public void ShowAssetIdHint(string lastAssetId)
        {
            // A null or empty ID clears the hint.
            assetIdHintLabel.Text = string.IsNullOrEmpty(lastAssetId) ? string.Empty : string.Format("Last Asset ID: {0}", lastAssetId);
        }

        /// <summary>Shows the disposal of the asset; one disposed by a split or merge cannot be revived.</summary>
        public void ToggleAssetDisposalVisibility(DisposedAsset disposedAsset, DateTime timestamp, bool disposedDueToSplitMerge)
        {
            // The disposal date is shown as a short date and the recorded timestamp as a general
            // date and time. A note is added when a split or merge caused the disposal.
            disposalLabel.Text = string.Format("Disposed on {0:d} by {1} (recorded {2:g}){3}", disposedAsset.DisposalDate, disposedAsset.Username, timestamp,
                disposedDueToSplitMerge ? ", by a split or merge" : string.Empty);
            // Revive is offered only for disposals not caused by a split or merge.
            reviveButton.Visible = !disposedDueToSplitMerge;
            disposalPanel.Visible = true;
        }

        public void HideAssetDisposalInfo()
        {
            disposalPanel.Visible = false;
        }

        /// <summary>The asset ID is entered here unless a plug-in provides it.</summary>
        public void ToggleAssetIdForExternalPlugIn(bool editable)
        {
            // The field is read-only if the plug-in supplies the ID or the presenter is read-only.
            // A later updateReadOnly call sets this field again from the presenter's state alone.
            assetIdTextEdit.Properties.ReadOnly = !editable || presenter.ReadOnly;
        }

        private void updateReadOnly()
        {
            // The fields lock when any of three things holds: the presenter is read-only, editing
            // is not allowed, or an archive is shown. Create Archive is enabled exactly when none
            // of them holds.
            var readOnly = presenter.ReadOnly || !presenter.CanEdit || presenter.IsViewingArchive;
            assetIdTextEdit.Properties.ReadOnly = readOnly;
            assetNameTextEdit.Properties.ReadOnly = readOnly;
            createArchiveButton.Enabled = !presenter.ReadOnly && presenter.CanEdit && !presenter.IsViewingArchive;
        }

        private void loadArchives()
        {
            loadingArchives = true;
            archiveComboBoxEdit.Properties.Items.Clear();
            // The presenter's list starts with the live record's marker (Current or Disposed) and a separator.
            archiveComboBoxEdit.Properties.Items.AddRange(presenter.ArchiveTimestamps.Select(entry => (object)new ArchiveEntry(entry)).ToArray());
            // ArchiveEntry is a struct, so its default equality compares Timestamp, and an entry
            // built from the current timestamp selects the matching item in the list.
            archiveComboBoxEdit.SelectedItem = new ArchiveEntry(presenter.CurrentArchiveTimestamp);
            loadingArchives = false;
            // Rerun because loading a record can change whether an archive is being viewed.
            updateReadOnly();
        }

        private void archiveComboBoxEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips changes made while loading, changes before a presenter is set, and a selection
            // that is not an entry.
            if (loadingArchives || presenter == null || !(archiveComboBoxEdit.SelectedItem is ArchiveEntry))
                return;
            var entry = ((ArchiveEntry)archiveComboBoxEdit.SelectedItem).Timestamp;
            // The separator cannot be chosen: the selection snaps back to the current timestamp,
            // and the flag stops this handler from running again for that reset.
            if (entry == ArchiveControlViewModel.Separator)
            {
                loadingArchives = true;
                archiveComboBoxEdit.SelectedItem = new ArchiveEntry(presenter.CurrentArchiveTimestamp);
                loadingArchives = false;
                return;
            }
            // The presenter returns to the live record for a marker and loads the archive otherwise.
            presenter.CurrentArchiveTimestamp = entry;
        }

        /// <summary>An entry of the archive list, shown as ArchiveControlViewModel words it.</summary>
        private struct ArchiveEntry
        {
            /// <summary>
            /// Calling this() sets every field to its default before the auto-property is assigned,
            /// as a struct constructor requires here.
            /// </summary>
            public ArchiveEntry(DateTime timestamp) : this()
            {
                Timestamp = timestamp;
            }

            public DateTime Timestamp { get; private set; }

            public override string ToString()
            {
                // The combo box shows this text for each entry.
                return ArchiveControlViewModel.DisplayText(Timestamp);
            }
        }
    }
}
