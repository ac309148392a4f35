/*
 * Drives an interactive import: the user picks a file, the importer parses it on a background
 * worker, and a modal preview shows the accepted lines and the rejected fields. Only if the user
 * confirms and at least one line was accepted does a second worker call the importer's save. A
 * marquee progress form is shown while each worker runs and is closed in the matching completion
 * handler. The isSaveClick field carries the preview form's answer from ShowPreviewImportResults
 * back to OnImportDone, so the preview must be shown before the field is read.
 */
namespace MyData.Core.IRIS
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using Cysalix.Controls.ProgressControl;

    using log4net;
    using DevExpress.XtraEditors;

    /// <summary>
    /// Encapsulates IRIS import related display logic and its corresponding action(s)
    /// </summary>
    public class IRISImportPresenter
    {
        /// <summary>
        /// Set from the preview form's isSaveClick after the modal dialog closes, and reset to
        /// false before each preview so an earlier confirmation cannot trigger a save.
        /// </summary>
        private bool isSaveClick = false;

        /// <summary>
        /// ParentForm owns the dialogs and progress forms. Importer does both the parsing and the
        /// saving, and because Save takes no data it relies on what the importer kept from Import.
        /// </summary>
        public IRISImportPresenter(Form parentForm, IImporter importer)
        {
            ParentForm = parentForm;
            Importer = importer;
        }

        private Form ParentForm { get; set; }

        private IImporter Importer { get; set; }


        /// <summary>
        /// Runs this instance.
        /// </summary>
        public void Run()
        {
            using (var openFileDialog = new OpenFileDialog())
            {
                DialogResult result = openFileDialog.ShowDialog();
                // Cancelling the dialog ends the import without any message.
                if (result != DialogResult.OK)
                {
                    return;
                }

                var selectedFilePath = openFileDialog.FileName;

                // A missing file is reported here, before any worker is started.
                if (!File.Exists(selectedFilePath))
                {
                    XtraMessageBox.Show("The selected file not exists", "Open file", MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                    return;
                }

                try
                {
                    // The import runs off the UI thread. The file path is passed as the worker
                    // argument and read back in Import through ToString.
                    var worker = new BackgroundWorker();
                    worker.DoWork += Import;
                    worker.RunWorkerCompleted += OnImportDone;
                    worker.RunWorkerAsync(selectedFilePath);
                    // Shown after the worker starts; OnImportDone closes it.
                    MarqueeProgressHelper.ShowProgressForm(ParentForm, "Importing...");
                }
                catch (Exception exception)
                {
                    LogManager.GetLogger(typeof(IntersectionNodeImporter)).Error(exception);
                    XtraMessageBox.Show(exception.Message, "Reference Number Import Error", MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                }
            }
        }

        private void Import(object sender, DoWorkEventArgs eventArguments)
        {
            try
            {
                // Result holds the importer's tuple of accepted lines and rejected fields, which
                // OnImportDone and ShowPreviewImportResults read back by casting.
                eventArguments.Result = Importer.Import(eventArguments.Argument.ToString());
            }
            catch (Exception exception)
            {
                // An importer exception is handled here, so Result and the worker's Error both
                // stay null; OnImportDone then shows no preview and does not save.
                LogManager.GetLogger(typeof(IntersectionNodeImporter)).Error(exception);
                XtraMessageBox.Show(exception.Message, "Reference Number Import Error", MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            }
        }

        private void OnImportDone(object sender, RunWorkerCompletedEventArgs eventArguments)
        {
            MarqueeProgressHelper.CloseProgressForm(ParentForm);

            // Error is set only for exceptions that escape Import.
            if (eventArguments.Error != null)
            {
                MessageBox.Show(ParentForm, eventArguments.Error.Message, "Error", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return;
            }

            try
            {
                this.isSaveClick = false;
                // The preview dialog is modal, so isSaveClick holds the user's choice once this
                // call returns.
                ShowPreviewImportResults(sender, eventArguments);

                var validImportResult =
                    eventArguments.Result as Tuple<IEnumerable<string>, IEnumerable<InvalidField>>;

                if (validImportResult != null)
                {
                    // With no accepted lines there is nothing to save, whatever the user clicked.
                    if (!validImportResult.Item1.Any())
                        return;
                }

                if (!this.isSaveClick)
                    return;

                // Saving runs on its own worker, and OnSaveDone closes the progress form.
                var worker = new BackgroundWorker();
                worker.DoWork += Save;
                worker.RunWorkerCompleted += OnSaveDone;
                worker.RunWorkerAsync();
                MarqueeProgressHelper.ShowProgressForm(ParentForm, "Saving...");
            }
            catch (Exception exception)
            {
                LogManager.GetLogger(typeof(IntersectionNodeImporter)).Error(exception);
                XtraMessageBox.Show(exception.Message, "Save Error", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        private void Save(object sender, DoWorkEventArgs eventArguments)
        {
            try
            {
                Importer.Save();
            }
            catch (Exception exception)
            {
                LogManager.GetLogger(typeof(IntersectionNodeImporter)).Error(exception);
                XtraMessageBox.Show(exception.Message, "Save Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Rethrowing makes the worker set Error, so OnSaveDone skips the success message
                // and shows the error again.
                throw;
            }
        }

        private void OnSaveDone(object sender, RunWorkerCompletedEventArgs eventArguments)
        {
            MarqueeProgressHelper.CloseProgressForm(ParentForm);

            if (eventArguments.Error != null)
            {
                MessageBox.Show(ParentForm, eventArguments.Error.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Reached only when Save finished without an exception.
            MessageBox.Show(ParentForm, "Data Imported Successfully.", "Information",
                MessageBoxButtons.OK,
                MessageBoxIcon.Information);
        }

        private void ShowPreviewImportResults(object sender, RunWorkerCompletedEventArgs eventArguments)
        {
            // A null cast result, as after a failed import, means no preview is shown and
            // isSaveClick stays false.
            var result = eventArguments.Result as Tuple<IEnumerable<string>, IEnumerable<InvalidField>>;

            if (result != null)
            {
                using (var importResultForm = new ImportResultForm(result.Item1, result.Item2))
                {
                    importResultForm.Title = string.Format("Preview - {0}", Importer.Name);
                    importResultForm.ShowDialog(ParentForm);
                    this.isSaveClick = importResultForm.isSaveClick;
                }
            }
        }
    }
}
