/*
 * Builds its own layout in the constructor: a status row and a rights list, then key, token and
 * request UID rows, each paired with a button. LoadLicence must run before any button is used,
 * because the handlers call the installer manager it stores. Every install path goes through
 * Install, which runs the manager call, redraws status and rights from LicenseStatus, notifies the
 * callback and then reports the outcome. The rights list is for display only: each known right is
 * ticked when the current licence grants a right with the same key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Cysalix.Licence.Installer;

namespace Cysalix.Licence.UI.Controls
{
    /// <summary>
    /// Shows the licence status and which rights it grants, and installs a licence through the
    /// installer manager: a licence file, a licence key activated online or an offline token. It
    /// also shows the request UID that the licence website asks for.
    /// </summary>
    public class LoadLicenceControl : UserControl
    {
        private ILicenceInstallerManager _installerManager;
        /// <summary>
        /// This is copied to a list once in LoadLicence, and its order is the order in which rows
        /// appear in the rights list.
        /// </summary>
        private IList<RightGuiRecord> _rightDefinitions = new List<RightGuiRecord>();
        private string _productName;
        private string _productVersion;
        private Action<AssetIndexLicenseContent> _licenceUpdated;

        private readonly Label statusLabel = new Label { Name = "statusLabel", Dock = DockStyle.Fill };
        private readonly CheckedListBox rightsListBox = new CheckedListBox { Name = "rightsListBox", Dock = DockStyle.Fill, SelectionMode = SelectionMode.None };
        private readonly TextBox licenceKeyTextBox = new TextBox { Name = "licenceKeyTextBox", Dock = DockStyle.Fill };
        private readonly TextBox licenceTokenTextBox = new TextBox { Name = "licenceTokenTextBox", Dock = DockStyle.Fill };
        /// <summary>
        /// This box is read-only and is filled only by Request UID.
        /// </summary>
        private readonly TextBox requestUidTextBox = new TextBox { Name = "requestUidTextBox", Dock = DockStyle.Fill, ReadOnly = true };

        public LoadLicenceControl()
        {
            var layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2 };
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            layout.Controls.Add(statusLabel, 0, 0);
            layout.SetColumnSpan(statusLabel, 2);
            layout.Controls.Add(rightsListBox, 0, 1);
            layout.SetColumnSpan(rightsListBox, 2);
            layout.Controls.Add(licenceKeyTextBox, 0, 2);
            layout.Controls.Add(NewButton("activateButton", "Activate Key", (s, e) => Install(() => _installerManager.RequestUpdateLicenceKey(licenceKeyTextBox.Text, _productName, _productVersion))), 1, 2);
            layout.Controls.Add(licenceTokenTextBox, 0, 3);
            layout.Controls.Add(NewButton("applyTokenButton", "Apply Token", (s, e) => Install(() => _installerManager.UpdateLicenceToken(licenceTokenTextBox.Text))), 1, 3);
            layout.Controls.Add(requestUidTextBox, 0, 4);
            layout.Controls.Add(NewButton("requestUidButton", "Request UID", (s, e) => ShowRequestUid()), 1, 4);
            layout.Controls.Add(NewButton("loadFileButton", "Load Licence File...", (s, e) => LoadLicenceFile()), 1, 5);
            // The status row is fixed at 40 pixels and the rights list row takes a 100 percent
            // share of the remaining height. The rows below it have no style of their own.
            layout.RowStyles.Add(new RowStyle(SizeType.Absolute, 40));
            layout.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
            Controls.Add(layout);
        }

        /// <summary>
        /// Binds the control to the installer manager and the rights the product knows; after each
        /// install attempt licenceUpdated gets the licence content then in force (null if none).
        /// </summary>
        public void LoadLicence(ILicenceInstallerManager installerManager, IEnumerable<RightGuiRecord> rightDefinitions,
                                string productName, string productVersion, Action<AssetIndexLicenseContent> licenceUpdated)
        {
            _installerManager = installerManager;
            // ToList takes a snapshot, so the caller's sequence is enumerated only once, here.
            _rightDefinitions = rightDefinitions.ToList();
            _productName = productName;
            _productVersion = productVersion;
            _licenceUpdated = licenceUpdated;
            ShowLicence();
        }

        private static Button NewButton(string name, string text, EventHandler click)
        {
            var button = new Button { Name = name, Text = text, AutoSize = true };
            button.Click += click;
            return button;
        }

        private void ShowLicence()
        {
            var content = LicenseStatus.LicenseContent;
            // With no licence content only the status message shows; with content, a second line
            // adds the expiry date as day/month/year.
            statusLabel.Text = content == null
                                   ? LicenseStatus.StatusMessage
                                   : string.Format("{0}{1}Expires {2:dd/MM/yyyy}", LicenseStatus.StatusMessage, Environment.NewLine, content.ExpireDate);

            var granted = content == null
                              ? new HashSet<string>()
                              : new HashSet<string>(RightGuiRecordHandler.GetRightGuiRecordList(content.RightObjects).Select(r => r.GetKey()));
            rightsListBox.Items.Clear();
            foreach (var right in _rightDefinitions)
            {
                rightsListBox.Items.Add(right, granted.Contains(right.GetKey()));
            }
        }

        private void LoadLicenceFile()
        {
            using (var dialog = new OpenFileDialog { Filter = "Licence files (*.lic)|*.lic|All files (*.*)|*.*" })
            {
                // Cancelling the dialog installs nothing and doesn't refresh the status.
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    Install(() => _installerManager.UpdateLicenceFile(dialog.FileName));
                }
            }
        }

        /// <summary>
        /// The manager's install methods give null on success, else the message to show.
        /// </summary>
        private void Install(Func<string> install)
        {
            var errorMessage = install();
            // Status, rights and callback are refreshed before the message box appears, so they
            // reflect the attempt whether it succeeded or failed.
            ShowLicence();
            if (_licenceUpdated != null)
            {
                _licenceUpdated(LicenseStatus.LicenseContent);
            }

            if (errorMessage == null)
            {
                MessageBox.Show(this, "The licence has been installed.", "Licence", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show(this, errorMessage, "Licence", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void ShowRequestUid()
        {
            // The installer reads the id from the database, so it throws when there is none.
            try
            {
                requestUidTextBox.Text = _installerManager.GetRequestUid();
            }
            catch (Exception ex)
            {
                // The exception's message is shown and the text box keeps its previous value.
                MessageBox.Show(this, ex.Message, "Licence", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
