using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Cysalix.Controls.DataExchange.DataContainer.Entity;
using Cysalix.Data.Database;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using MyData.Components.Services;
using MyData.Core.BulkDelete;
using MyData.Core.BulkDelete.DataExchange;
using MyData.Tests;
using MyData.Tests.Shared;
using Xunit;

namespace MyData.Core.Tests
{
    /// <summary>
    /// The bulk dispose's worksheet rows checked by its data container's rules and then disposed
    /// as its wizard's last step does, over bridges BR1 and BR2 in the year from 1 July 2023.
    /// </summary>
    public class BulkDisposeTests
    {
        private readonly DatabaseService database;
        private readonly BulkDeleteDataSet data;

        public BulkDisposeTests()
        {
            var bridges = new Register.Category("Bridge", "Bridges");
            database = Register.FinancialYears(bridges);
            Register.Execute(database,
                "CREATE TABLE Bridge (uniqueID INT PRIMARY KEY, assetID TEXT, invisible BIT)",
                "INSERT INTO Bridge VALUES (1, 'BR1', 0)",
                "INSERT INTO Bridge VALUES (2, 'BR2', 0)",
                ShippedSchema.Table("AssetDisposal"));
            // The disposals are read and written through the program's one database service.
            DatabaseService.TEMPHACK = database;
            data = new BulkDeleteDataSet(Register.Service(bridges), database);
        }

        private List<string> Validate()
        {
            ValidationResults results = new DataContainer(data, database, new AssetDeleteValidationService(null)).Validate();
            return results.Select(result => result.Key + ":" + result.Message).ToList();
        }

        [Fact]
        public void ARowOfTheYearDisposesItsAssetAndHidesIt()
        {
            data.BulkDeleteAsset.Rows.Add("Bridges", "BR1", new DateTime(2024, 1, 10), "Washed away", "Scrap Co", 150.0);
            Assert.Empty(Validate());

            using (DbConnection connection = database.CreateConnection())
            {
                connection.Open();
                ((BulkDeleteDataSet.BulkDeleteAssetRow)data.BulkDeleteAsset.Rows[0]).RemoveAsset(true, connection);
            }

            Assert.Equal("Bridge|1|Washed away|Scrap Co|150.0", Register.Query(database,
                "SELECT parentName || '|' || parentID || '|' || comments || '|' || buyer || '|' || sellValue FROM AssetDisposal"));
            Assert.Equal("True", Register.Query(database, "SELECT invisible FROM Bridge WHERE uniqueID = 1"));
            Assert.Equal("False", Register.Query(database, "SELECT invisible FROM Bridge WHERE uniqueID = 2"));
        }

        [Fact]
        public void DisposalsOutsideTheYearDuplicatesAndUnknownAssetsAreRefused()
        {
            data.BulkDeleteAsset.Rows.Add("Bridges", "BR1", new DateTime(2023, 6, 30), "Before the year", null, 0.0);
            data.BulkDeleteAsset.Rows.Add("Bridges", "BR2", new DateTime(2024, 2, 1), "Twice", null, 0.0);
            data.BulkDeleteAsset.Rows.Add("Bridges", "BR2", new DateTime(2024, 2, 1), "Twice", null, 0.0);
            data.BulkDeleteAsset.Rows.Add("Bridges", "BR9", new DateTime(2024, 2, 1), "Unknown", null, 0.0);

            List<string> errors = Validate();

            Assert.Contains(errors, error => error.StartsWith("DisposalDate:Disposal date must be between"));
            Assert.Contains("AssetId:Asset already in list.", errors);
            Assert.Contains("AssetId:No matching asset.", errors);
        }

        /// <summary>
        /// The wizard as the Tools menu opens it, over a workbook of two disposals and one unknown
        /// asset: the chosen sheet is mapped to the disposals once its read has ended, and the
        /// preview shows its rows, the unknown asset in error. Sent back first, the same sheet of
        /// another file and another sheet of that file are each read and mapped anew.
        /// </summary>
        [Fact]
        public void TheWizardMapsTheChosenSheetAndPreviewsItsRowsTheUnknownAssetInError()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xlsx");
            SpreadsheetGear.IWorkbook workbook = SpreadsheetGear.Factory.GetWorkbook();
            object[][] cells =
            {
                new object[] { "AssetCategoryLabel", "AssetId", "DisposalDate", "Comments" },
                new object[] { "Bridges", "BR1", new DateTime(2024, 1, 10), "Washed away" },
                new object[] { "Bridges", "BR2", new DateTime(2024, 2, 1), "Demolished" },
                new object[] { "Bridges", "BR9", new DateTime(2024, 2, 1), "Unknown" },
            };
            for (int row = 0; row < cells.Length; row++)
                for (int column = 0; column < cells[row].Length; column++)
                    workbook.Worksheets[0].Cells[row, column].Value = cells[row][column];
            workbook.Worksheets[0].Cells["C2:C4"].NumberFormat = "dd/mm/yyyy";
            workbook.Worksheets.Add().Cells[0, 0].Value = "AssetId";
            workbook.SaveAs(path, SpreadsheetGear.FileFormat.OpenXMLWorkbook);
            string other = Path.ChangeExtension(path, ".copy.xlsx");
            workbook.SaveAs(other, SpreadsheetGear.FileFormat.OpenXMLWorkbook);

            string mapping = null;
            var remapped = new List<string>();
            List<string> preview = null;
            List<KeyValuePair<string, string>> refused = null;
            runWizard(path, (wizard, next) =>
            {
                var tables = wizard.dataContext.TransformationDetails.MappingDetails.Mappings.Single();
                mapping = tables.Source.TableName + " - " + tables.Target.TableName;
                // back from the profile page: Sheet1 and Sheet2 of the other file, then this file's Sheet1 again
                foreach (var source in new[] { new { file = other, sheet = 0 }, new { file = other, sheet = 1 }, new { file = path, sheet = 0 } })
                {
                    all(wizard).OfType<Button>().First(button => button.Text == "< &Back").PerformClick();
                    wizard.SelectSourceDataContext.FilePath = source.file;
                    all(wizard).OfType<DevExpress.XtraEditors.ComboBoxEdit>().Single(box => box.Name == "worksheetCB").SelectedIndex = source.sheet;
                    next();
                    remapped.Add(string.Join(", ", wizard.dataContext.TransformationDetails.MappingDetails.Mappings.Select(map => map.Source.TableName)));
                }
                next(); // no profile
                all(wizard).OfType<Button>().First(button => button.Text == "Auto map").PerformClick();
                next();
                var grid = all(wizard).OfType<DevExpress.XtraGrid.GridControl>().Single();
                preview = ((System.Collections.IList)grid.DataSource).Cast<RowObjectWrapper>()
                    .Select(row => System.ComponentModel.TypeDescriptor.GetProperties(row)["AssetId"].GetValue(row) + ":" + row["AssetId"]).ToList();
                refused = MessageBoxes.Capture(next);
            });

            Assert.Equal("Sheet1 - BulkDeleteAsset", mapping);
            Assert.Equal(new[] { "Sheet1", "Sheet2", "Sheet1" }, remapped);
            Assert.Equal(new[] { "BR1:", "BR2:", "BR9:No matching asset." }, preview);
            Assert.Equal("Please fix the errors before proceeding.", Assert.Single(refused).Value);
            Assert.Equal("0", Register.Query(database, "SELECT COUNT(*) FROM AssetDisposal"));
        }

        /// <summary>
        /// A disposal date that can not be read stops the transform of the sheet; the wizard says so
        /// on its way to the (empty) preview.
        /// </summary>
        [Fact]
        public void TheWizardTellsADisposalDateItCanNotRead()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xlsx");
            SpreadsheetGear.IWorkbook workbook = SpreadsheetGear.Factory.GetWorkbook();
            object[] cells = { "AssetCategoryLabel", "AssetId", "DisposalDate", "Bridges", "BR1", "TBC" };
            for (int cell = 0; cell < cells.Length; cell++)
                workbook.Worksheets[0].Cells[cell / 3, cell % 3].Value = cells[cell];
            workbook.SaveAs(path, SpreadsheetGear.FileFormat.OpenXMLWorkbook);

            List<KeyValuePair<string, string>> told = null;
            runWizard(path, (wizard, next) =>
            {
                next(); // no profile
                all(wizard).OfType<Button>().First(button => button.Text == "Auto map").PerformClick();
                told = MessageBoxes.Capture(next);
            });

            Assert.Equal("Processing file failed!", Assert.Single(told).Key);
            Assert.StartsWith("Can not transform data when there are errors in the data source.", told[0].Value);
        }

        /// <summary>
        /// A sheet whose header names a column twice can not be read, which the wizard says; mended
        /// in the file, it is read and mapped when the user goes back and presses Next again.
        /// </summary>
        [Fact]
        public void TheWizardReadsASheetAgainAfterItsReadFailed()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xlsx");
            SpreadsheetGear.IWorkbook workbook = SpreadsheetGear.Factory.GetWorkbook();
            object[] header = { "AssetCategoryLabel", "AssetId", "AssetId" };
            for (int column = 0; column < header.Length; column++)
                workbook.Worksheets[0].Cells[0, column].Value = header[column];
            workbook.SaveAs(path, SpreadsheetGear.FileFormat.OpenXMLWorkbook);

            string mapping = null;
            List<KeyValuePair<string, string>> told = MessageBoxes.Capture(() => runWizard(path, (wizard, next) =>
            {
                workbook.Worksheets[0].Cells[0, 2].Value = "DisposalDate";
                workbook.SaveAs(path, SpreadsheetGear.FileFormat.OpenXMLWorkbook);
                all(wizard).OfType<Button>().First(button => button.Text == "< &Back").PerformClick();
                next();
                mapping = string.Join(", ", wizard.dataContext.TransformationDetails?.MappingDetails.Mappings
                    .Select(tables => tables.Source.TableName + " - " + tables.Target.TableName) ?? new string[0]);
            }));

            Assert.Equal("Reading excel file failed!", Assert.Single(told).Key);
            Assert.Equal("Sheet1 - BulkDeleteAsset", mapping);
        }

        /// <summary>
        /// Opens the wizard as the Tools menu does, chooses Sheet1 of the file given, reads it (Next)
        /// and runs the steps given (Next the second argument); the wizard is then cancelled.
        /// </summary>
        private void runWizard(string path, Action<BulkDeleteWizardForm, Action> steps)
        {
            var service = new BulkDeleteService(Register.Service(new Register.Category("Bridge", "Bridges")), BulkAccessTests.SignedIn("admin", "secret"),
                new MessageService(null, null), database, new AssetDeleteValidationService(null));
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += delegate
                {
                    var wizard = Application.OpenForms.OfType<BulkDeleteWizardForm>().FirstOrDefault(form => form.Visible);
                    if (wizard == null) return;
                    timer.Stop();
                    Action next = () => all(wizard).OfType<Button>().First(button => button.Text == "&Next >").PerformClick();
                    next();
                    // what the file dialog sets, then the sheet chosen
                    wizard.SelectSourceDataContext.FilePath = path;
                    all(wizard).OfType<DevExpress.XtraEditors.ComboBoxEdit>().Single(box => box.Name == "worksheetCB").SelectedIndex = 0;
                    next();
                    steps(wizard, next);
                    wizard.DialogResult = DialogResult.Cancel;
                };
                timer.Start();
                Assert.False(service.BulkDelete());
            }
        }

        private static IEnumerable<Control> all(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (var nested in all(child)) yield return nested;
            }
        }
    }
}
