/*
 * Handles the main window's menu commands (IRIS import, WinCan integration, the licence page, the
 * update check), remembers the navigation panel's width, refreshes the navigation tree on a timer,
 * and paints the MDI client background. The _isFormShown flag is shared state: it is set only once
 * the window is shown. Until then, width changes are not saved and timer ticks do nothing.
 * SetTimer reads the refresh interval from the variable manager and turns the timer on or off. The
 * background handlers are static and take the MdiClient as their sender.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.XtraNavBar;
using System.Windows.Forms;
using log4net;
using Unity;
using MyData.Admin;
using MyData.Components;
using MyData.Properties;
using MyData.Components.Services;
using MyData.Components.TreeView;
using MyData.Core.IRIS;
using MyData.FleetAndPlantManagement.Views;
using MyData.Components.ValuationPeriod;
using MyData.Core;
using MyData.Core.Version;
using MyData.Data;
using MyData.MyWork.DataIntegration.WinCan;
using MyData.Resource;
using MyData.Util;
using DevExpress.XtraEditors;
using Cysalix.Controls.ProgressControl;
using Cysalix.Common.SoftwareUpdate;
using Cysalix.Licence;
using Cysalix.Licence.UI;
using MyData.Components.AssetRegister.DataExchange;
using MyData.Components.AssetRegister.DataExchange.AssetParentForm;
using System.Data;
using System.Data.Common;
using Cysalix.Data.Database;

namespace MyData
{
    public partial class MainWindow : XtraForm
    {
        /// <summary>
        /// Each import command passes its own factory, so the importer type varies while the setup
        /// stays the same. The repository and the provider are built from the same database service
        /// and category metadata before the factory is called. The presenter is given this window
        /// and runs the import.
        /// </summary>
        private void IrisImport(string assetCategory, Func<IDatabaseService, IDatabaseRepository, IDataProvider, IImporter> generateImporter)
        {
            IDatabaseService srv = unityContainer.Resolve<IDatabaseService>();

            var assetCategoryMetadata = assetRegisterService.GetAssetCategoryByIdentifier(assetCategory);
            DatabaseRepository repo = new DatabaseRepository(assetCategoryMetadata.DataMetadata, srv);
            AssetParentFormDataProvider provider = new AssetParentFormDataProvider(assetCategoryMetadata, srv);
            IImporter importer = generateImporter(srv, repo, provider);
            var presenter = new IRISImportPresenter(this, importer);
            presenter.Run();
        }

        private void winCanIntegrationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var presenter = new WinCanIntegrationPresenter(assetRegisterService);
            // A new presenter and dialog are made on each click. The using block disposes the
            // dialog once its modal session ends.
            using (var dialog = new WinCanIntegrationDialog(presenter))
            {
                dialog.ShowDialog(this);
            }
        }

        /// <summary>
        /// The licence in force and the rights it grants, on the admin utility's licence page: a
        /// licence installed there is checked by the loader the start made.
        /// </summary>
        private void toolStripMenuItemLicence_Click(object sender, EventArgs e)
        {
            // The connection and the licence form are both disposed when the modal form closes.
            // The installer keeps the connection, so the connection has to stay open for as long
            // as the form is showing.
            using (DbConnection connection = unityContainer.Resolve<IDatabaseService>().CreateConnection())
            using (var licenceForm = new XtraForm { Text = toolStripMenuItemLicence.Text, Icon = Icon, ClientSize = new Size(560, 420), StartPosition = FormStartPosition.CenterParent })
            {
                var installer = new LicenseInstaller(connection, preferenceSystem.ConnectionMethod, _variableManagerService);
                var installerManager = new Cysalix.Licence.Installer.LicenceInstallerManager(installer, unityContainer.Resolve<ILicenseLoader>(), new Cysalix.Licence.Installer.WebClientHelper());
                var licenceControl = new Cysalix.Licence.UI.Controls.LoadLicenceControl { Dock = DockStyle.Fill, Name = "loadLicenceControl" };
                licenceForm.Controls.Add(licenceControl);
                // The control is loaded with the installer manager, the rights list and the
                // current version before ShowDialog, so it is already filled in when the form
                // appears.
                licenceControl.LoadLicence(installerManager, RightGuiRecordHandler.GetRightGuiRecordList(new MyData.Licence.RightList()), "myData", MyVersion.FullVersion, null);
                licenceForm.ShowDialog(this);
            }
        }

        /// <summary>
        /// Reads the version definition that the program's config names: says this version is up to
        /// date, or offers the newer version's download page. A definition that can not be read is
        /// reported (ManualCheck rethrows the WebException of a server that can not be reached).
        /// </summary>
        private void checkForUpdateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var messageService = unityContainer.Resolve<IMessageService>();
            UpdateModel update;
            try
            {
                // Any exception from the check is caught, logged, reported and returns early. So
                // update is only read after a successful check.
                update = new MyDataUpdateChecker().ManualCheck();
            }
            catch (Exception ex)
            {
                _log.Error("The update check failed.", ex);
                messageService.ShowMessage(this, "Check for Update", "Unable to check for updates. The details are in the log file.",
                                           MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return;
            }
            // An up-to-date result shows an information box with the running version. Otherwise
            // the user is asked, and only a Yes answer opens update.ProductLink with
            // Process.Start.
            if (update.IsUpToDate)
            {
                messageService.ShowMessage(this, "Check for Update", string.Format("myData {0} is up to date.", MyVersion.FullVersion),
                                           MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }
            else if (messageService.ShowMessage(this, "Check for Update", string.Format("{0} (version {1}) is available.{2}Open its download page?", update.VersionName, update.VersionId, Environment.NewLine),
                                                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                System.Diagnostics.Process.Start(update.ProductLink);
            }
        }

        private void mainWindowNavBarControl_SizeChanged(object sender, EventArgs e)
        {
            // Sizing done before the form is shown, such as layout or the restore below, is not
            // saved as the user's width.
            if(_isFormShown)
                MDUtilities.NavigationPanelWidth = mainWindowNavBarControl.Width;
        }

        private void MainWindow_Shown(object sender, EventArgs e)
        {
            // The saved width is applied before the flag is set. The SizeChanged event raised by
            // this assignment therefore does not write the value back.
            mainWindowNavBarControl.Width = MDUtilities.NavigationPanelWidth;
            _isFormShown = true;
        }

        private void Refreshtimer_Tick(object sender, EventArgs e)
        {
            // Ticks that arrive before the window is shown are ignored.
            if (!_isFormShown) return;
            UILoadProgressHelper.Show(this, "Updating the navigation tree...");
            
            // The progress indicator stays up while the whole navigation tree is refreshed.
            unityContainer.Resolve<TreePresenter>().RefreshAll();

            UILoadProgressHelper.Close(this);

            // Only an active asset record window is refreshed: its UI settings first, then the
            // current record. With any other child, or none, the method stops here.
            var form = ActiveMdiChild as AssetRecordView;
            if (form == null) return;
            form.AssetRecordViewPresenter.RefreshUISettings();
            form.AssetRecordViewPresenter.RefreshCurrent();
        }

        private void SetTimer()
        {
            // A missing or empty value turns the timer off without any message.
            string timeInMinutesString = _variableManagerService.GetValue("Core.RefreshInterval");
            if (string.IsNullOrEmpty(timeInMinutesString))
            {
                Refreshtimer.Enabled = false;
                return;
            }

            // A non-numeric value turns the timer off and warns the user, as an out-of-range
            // number does.
            int timeInMinutes;
            if (!int.TryParse(timeInMinutesString, out timeInMinutes))
            {
                Refreshtimer.Enabled = false;
                MessageBox.Show(this, @"Please use valid time interval for Core.RefreshInterval in Varible Manager", @"Invalid Refresh Time Interval", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // A value of 0 turns the timer off without a warning. Values from 1 to 1440 minutes
            // turn it on, for example 15 becomes 15 * 60000 = 900000 ms, and 1440 becomes 86400000
            // ms, which is one day. A negative value or one above 1440 turns the timer off and
            // shows a warning.
            switch (timeInMinutes)
            {
                case 0:
                    Refreshtimer.Enabled = false;
                    return;
                default:
                    if (timeInMinutes >= 1 && timeInMinutes <= 1440)
                    {
                        Refreshtimer.Enabled = true;
                        Refreshtimer.Interval = timeInMinutes * 60000;
                    }
                    else
                    {
                        Refreshtimer.Enabled = false;
                        MessageBox.Show(this, @"Please use valid time interval for Core.RefreshInterval in Varible Manager", @"Invalid Refresh Time Interval", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    return;
            }
        }

        /// <summary>
        /// The whole client area is invalidated on resize, because the gradient and the logo
        /// position both depend on its size.
        /// </summary>
        private static void SizeClientBackground(object sender, EventArgs e)
        {
            ((MdiClient)sender).Invalidate();
        }

        private static void PaintClientBackground(object sender, PaintEventArgs e)
        {
            MdiClient mdiClient = (MdiClient)sender;

            // Drawing is limited to the MDI client's own rectangle.
            e.Graphics.Clip = new Region(mdiClient.ClientRectangle);

            // In December the Christmas wallpaper image fills the area. In any other month, a
            // 45-degree gradient runs from light blue to a darker blue.
            if (DateTime.Now.Month != 12)
            {
                using (LinearGradientBrush b = new LinearGradientBrush(mdiClient.ClientRectangle, System.Drawing.Color.LightBlue, System.Drawing.Color.FromArgb(0, 115, 181), 45F))
                {
                    e.Graphics.FillRectangle(b, mdiClient.ClientRectangle);
                }
            }
            else
            {
                e.Graphics.DrawImage(ApplicationResource.Cysalix_Wallpaper_Christmas, mdiClient.ClientRectangle);
            }

            Image logoImg = DateTime.Now.Month == 12 ? ApplicationResource.Cysalix_Logo_Christmas : ApplicationResource.cysalix_bg_logo_2016;

            // The using block disposes the chosen logo image once the paint is done.
            using (Image logo = logoImg)
            {
                var h = logo.Height;

                // The logo sits right of centre, with a margin of one twelfth of the client width.
                // For a 1200x800 area and a 300x200 logo: x = 1200 - 300 - 100 = 800 and y = (800
                // - 200) / 2 = 300, so it is centred vertically.
                var logoX = mdiClient.ClientRectangle.Width - logo.Width - (mdiClient.ClientRectangle.Width / 12);
                var logoY = (mdiClient.ClientRectangle.Height - logo.Height) / 2;
                e.Graphics.DrawImage(logo, logoX, logoY);

                // This flag is read on every paint, so the notice appears or disappears with the
                // next repaint.
                var isInRevaluationAdjustmentPhase = FinancialYearHelper.Instance.IsInRevaluationAdjustmentPhase;
                if (isInRevaluationAdjustmentPhase)
                {
                    // Integer division puts the text about one eighth of the width from the left
                    // edge. For a width of 1200: 1200 / 8 * 7 = 1050, and 1200 - 1050 = 150.
                    // stringY uses the logo's height, so the text lines up with the logo's top.
                    var stringX = mdiClient.ClientRectangle.Width - (mdiClient.ClientRectangle.Width / 8 * 7);
                    var stringY = (mdiClient.ClientRectangle.Height - h) / 2;

                    using (Font arialFont = new Font("Arial", 20))
                    {
                        e.Graphics.DrawString(STAGE1_IN_PROGRESS, arialFont, Brushes.Red, new PointF(stringX, stringY));
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The component container is disposed only on an explicit dispose, not from a
            // finalizer. Then the base form releases its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
