/*
 * Runs the combination CSV import end to end through the generic import wizard and checks what
 * reaches the database. The constructor writes a two-row CSV into a fresh temp folder and points
 * both the combination store and the default XPO configuration at a new SQLite file, so each test
 * starts with an empty table; Dispose removes the folder. import steps through the wizard pages in
 * a fixed order, answers every preview window with one chosen button and records each window's
 * title. stored reads the saved descriptions back, so a test can check what was actually
 * persisted.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Cysalix.Controls.Combinations;
using Cysalix.Controls.Combinations.Interfaces;
using Cysalix.Controls.DataExchange.ImportPreviews;
using Cysalix.Controls.DataExchange.Providers;
using Cysalix.Controls.DataExchange.Wizards;
using Cysalix.Controls.Wizard;
using Cysalix.Data.Database;
using Cysalix.Data.Database.XPO;
using DevExpress.XtraEditors;
using DevExpress.XtraWizard;
using Xunit;
using ImportStrategy = Cysalix.Controls.Combinations.DataExchange.ImportStrategy;

namespace MyData.Tests
{
    public class CombinationImportTests : IDisposable
    {
        /// <summary>
        /// The Guid keeps instances apart; xUnit builds a new instance for each test, so each test
        /// gets its own folder.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "combinations-" + Guid.NewGuid());

        public CombinationImportTests()
        {
            Directory.CreateDirectory(folder);
            // One header column, Description, and two data rows; these two rows are the ones the
            // successful test expects as "2 rows added".
            File.WriteAllText(Path.Combine(folder, "Combination.csv"), "Description\r\nRoad condition\r\nBridge condition\r\n");
            // SQLite (Mono's provider) where SQL Server would be
            var connection = new DatabaseService("Data Source=" + Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db")) { ProviderType = "Mono.Data.Sqlite" }.CreateConnection();
            // Both the combination store and the XPO default are set to the same connection before
            // any wizard run or stored() call reads them.
            CombinationManager.ConfigDataStore(connection, true);
            XpoUtilities.SetDefaultConfig(connection);
        }

        public void Dispose()
        {
            // Recursive, because the folder still holds the CSV file.
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// Imports the CSV of combinations through the generic import wizard, answering each
        /// preview window; returns the wizard's summary.
        /// </summary>
        private string import(List<string> previews, string previewButton)
        {
            using (var owner = new Form { Text = "Combinations" })
            {
                // Shown so that it is open when it is handed to the preview provider and to
                // wizard.Run as the owner.
                owner.Show();
                // The default preview-form provider, given this owner, is the source of the
                // PreviewForm windows that the answer handler below records and clicks through.
                var strategy = new ImportStrategy { PreviewProvider = new DefaultImportPreviewFormProvider(owner) };
                // Set inside the callback and read after the wizard has closed.
                string summary = null;
                using (var wizard = new GenericImportWizard(strategy))
                using (Ui.Answer(form => form is PreviewForm, form => { previews.Add(form.Text); Ui.Button(form, previewButton).PerformClick(); }))
                {
                    Ui.WhileShown(() => wizard.Run(owner), () =>
                    {
                        var control = Ui.Find<WizardControl>(Application.OpenForms.OfType<WizardForm>().Single());
                        Action next = () => { Ui.Button(control, "&Next >").PerformClick(); Ui.Settle(); };
                        var sources = Ui.Find<SourceContainerUserControl>(control);
                        // Index 3 selects the CSV source; ImportWizardTests checks that the source
                        // control this index yields is a CsvSourceUserControl.
                        Ui.Find<ComboBoxEdit>(sources, "providerComboBox").SelectedIndex = 3;
                        Ui.Find<ButtonEdit>(sources.CurrentSourceControl, "filepathTB").Text = Path.Combine(folder, "Combination.csv");
                        next();
                        next(); // no profile
                        next(); // each combination table is fed by the one CSV table
                        Ui.Button(control, "Auto map").PerformClick();
                        next();
                        // Read from the last page's memo before Finish closes the wizard.
                        summary = Ui.Find<MemoEdit>(control).Text;
                        Ui.Button(control, "&Finish").PerformClick();
                    });
                }
                return summary;
            }
        }

        private static IEnumerable<string> stored()
        {
            var manager = CombinationManager.CombinationEntityManager;
            using (var persistenceManager = manager.EntityFactory.CreatePersistenceManager())
            {
                // ToList runs the query while the persistence manager is still open; returning the
                // deferred query would enumerate it only after disposal. Sorting makes the
                // expected order independent of storage order.
                return manager.GetObjects<ICombination>(persistenceManager).Select(c => c.Description).OrderBy(d => d).ToList();
            }
        }

        [Fact]
        public void GenericImportWizardPreviewsTheRowsAndTheCombinationsBeforeSavingThem()
        {
            var previews = new List<string>();
            // Continue at both previews lets both CSV rows through: 2 added, 0 updated.
            Assert.Equal("Summary:\r\n\r\n2 rows added.\r\n0 rows updated.", import(previews, "Continue"));
            // The rows preview comes before the records preview.
            Assert.Equal(new[] { "Preview the data to import", "Preview the records to save" }, previews);
            Assert.Equal(new[] { "Bridge condition", "Road condition" }, stored());
        }

        [Fact]
        public void CancellingThePreviewSavesNothing()
        {
            var previews = new List<string>();
            // Cancel at the first preview stops the run, so the summary reports zero rows.
            Assert.Equal("Summary:\r\n\r\n0 rows added.\r\n0 rows updated.", import(previews, "Cancel"));
            // Only the first preview appears; the records preview never opens after the cancel.
            Assert.Equal(new[] { "Preview the data to import" }, previews);
            Assert.Empty(stored());
        }
    }
}
