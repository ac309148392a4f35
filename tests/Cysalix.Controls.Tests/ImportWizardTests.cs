/*
 * Tests the CSV import wizard against an in-memory data container. The constructor writes a
 * two-row assets CSV into a fresh temp folder and adds an Assets table to the target's DataSet,
 * with string columns named after the CSV header. wizardControl looks up the single open
 * WizardForm on every read, next clicks Next on it, and chooseCsv selects the CSV provider and
 * types a path. The first test walks every page to a successful import; the second checks that the
 * source page will not let an empty or missing file through.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Cysalix.Controls.DataExchange.Providers;
using Cysalix.Controls.DataExchange.Providers.Csv;
using Cysalix.Controls.DataExchange.Wizards;
using Cysalix.Controls.Wizard;
using Cysalix.DataExchange.Provider;
using DevExpress.XtraEditors;
using DevExpress.XtraWizard;
using Xunit;

namespace MyData.Tests
{
    public class ImportWizardTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "import-" + Guid.NewGuid());
        /// <summary>
        /// Shared by the wizard and the final row check, since the import writes into this DataSet.
        /// </summary>
        private readonly InMemoryStrategy target = new InMemoryStrategy();

        public ImportWizardTests()
        {
            Directory.CreateDirectory(folder);
            // The header AssetID,Name matches the two columns added to the Assets table below.
            File.WriteAllText(Path.Combine(folder, "assets.csv"), "AssetID,Name\r\nBR1,Bridge one\r\nBR2,Bridge two\r\n");
            var assets = target.DataSet.Tables.Add("Assets");
            assets.Columns.Add("AssetID", typeof(string));
            assets.Columns.Add("Name", typeof(string));
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        private static WizardControl wizardControl
        {
            // Looked up afresh on each access; Single throws if no wizard form, or more than one,
            // is open.
            get { return Ui.Find<WizardControl>(Application.OpenForms.OfType<WizardForm>().Single()); }
        }

        private static void next()
        {
            Ui.Button(wizardControl, "&Next >").PerformClick();
            Ui.Settle();
        }

        private static void chooseCsv(string path)
        {
            var sources = Ui.Find<SourceContainerUserControl>(wizardControl);
            Ui.Find<ComboBoxEdit>(sources, "providerComboBox").SelectedIndex = 3;
            // IsType both asserts that index 3 gives the CSV source control and returns it typed.
            var csv = Assert.IsType<CsvSourceUserControl>(sources.CurrentSourceControl);
            Ui.Find<ButtonEdit>(csv, "filepathTB").Text = path;
        }

        [Fact]
        public void CsvImportWizardMapsColumnsAndImportsTheRowsIntoTheDataContainer()
        {
            using (var wizard = new ImportWizard(target))
            {
                string summary = null;
                Ui.WhileShown(() => wizard.Run(null), () =>
                {
                    chooseCsv(Path.Combine(folder, "assets.csv"));
                    next();
                    // After the source page is left with a readable file, TransformationDetails is
                    // set; the second test shows it stays null for a missing file.
                    Assert.NotNull(wizard.DataContext.TransformationDetails);
                    next(); // no profile

                    // the Assets table is fed by the CSV file's one table
                    Assert.Equal("assets", Ui.Find<ComboBoxEdit>(wizardControl, "source0").Text);
                    next();

                    Ui.Button(wizardControl, "Auto map").PerformClick();
                    next();

                    summary = Ui.Find<MemoEdit>(wizardControl).Text;
                    Ui.Button(wizardControl, "&Finish").PerformClick();
                });
                // Checked after the wizard has closed, using the text captured from the summary
                // page.
                Assert.Equal("Import was successful.", summary);
            }
            // Rows are compared in order as AssetID=Name, so the import must keep the file's row
            // order.
            var rows = target.DataSet.Tables["Assets"].Rows.Cast<DataRow>().Select(row => row["AssetID"] + "=" + row["Name"]);
            Assert.Equal(new[] { "BR1=Bridge one", "BR2=Bridge two" }, rows);
        }

        [Fact]
        public void SourcePageStaysUntilAReadableFileIsChosen()
        {
            using (var wizard = new ImportWizard(target))
            {
                Ui.WhileShown(() => wizard.Run(null), () =>
                {
                    chooseCsv(string.Empty);
                    // An empty path gives exactly one message box, whose text asks for the errors
                    // to be fixed.
                    Assert.Equal("Please fix errors.", Assert.Single(MessageBoxes.Capture(next)).Value);

                    chooseCsv(Path.Combine(folder, "missing.csv"));
                    var boxes = MessageBoxes.Capture(next);
                    // A missing file gives one error box, leaves TransformationDetails null and
                    // keeps the first page visible.
                    Assert.Equal("Error", Assert.Single(boxes).Key);
                    Assert.Null(wizard.DataContext.TransformationDetails);
                    Assert.True(wizardControl.Pages[0].Visible);
                });
            }
        }
    }
}
