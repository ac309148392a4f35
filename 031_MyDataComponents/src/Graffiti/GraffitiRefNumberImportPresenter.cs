/*
 * Lets the user pick a file and runs the reference-number import on it through a GraffitiService
 * wired to the given database service. Each outcome is shown in a message box: success, or the
 * message of any exception the import throws, which is also logged. Nothing happens when the
 * dialog is cancelled.
 */
using System;
using System.Windows.Forms;
using System.IO;
using DevExpress.XtraEditors;
using MyData.Components.Graffiti.Implementation;
using Cysalix.Data.Database;

namespace MyData.Components.Graffiti
{
    /// <summary>
    /// Graffiti reference number import presenter that is responsible for importing
    /// reference numbers from a csv file into the graffiti records
    /// </summary>
    public class GraffitiRefNumberImportPresenter
    {
        private GraffitiService _graffitiService;
        private MyData.Components.Graffiti.Interface.IFilePathService _filePathService;
        private readonly MyData.Components.Graffiti.Interface.IGraffitiHelper _graffitiHelper;

        public GraffitiRefNumberImportPresenter(IDatabaseService databaseService)
        {
            _filePathService = new FilePathService();
            _graffitiHelper = new GraffitiHelper(databaseService);
            _graffitiService = new GraffitiService(_filePathService, _graffitiHelper);
        }

        public void Import()
        {
            using (var openDialog = new OpenFileDialog())
            {
                // Show dialog
                DialogResult result = openDialog.ShowDialog();

                // Test result.
                if (result == DialogResult.OK)
                {
                    string path = openDialog.FileName;

                    if (!File.Exists(path))
                    {
                        XtraMessageBox.Show("The select file not exists", "Open file", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                    // The service repeats the existence and extension checks and throws for a bad
                    // file, so that case reaches the catch below and its message is shown.
                    try
                    {
                        _graffitiService.ImportReferenceFromFile(path);

                        XtraMessageBox.Show("Import successful", "Reference Number Import", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    catch (Exception ex)
                    {
                        // Logged under the GraffitiService logger name, so these errors appear
                        // alongside the service's own entries.
                        log4net.LogManager.GetLogger(typeof(GraffitiService)).Error(ex);
                        XtraMessageBox.Show(ex.Message, "Reference Number Import Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
        }
    }
}
