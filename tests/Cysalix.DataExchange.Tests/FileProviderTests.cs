/*
 * Round-trip tests for the file and service providers of the data exchange. Each test builds its
 * input in a fresh temp folder or in memory. It pairs a source strategy with a target strategy in
 * a TransformationDetails, maps table to table through MappingDetails.Map, lets
 * AutoMapper.MapSource pair the columns, and then calls Transform. Other tests call the static
 * helpers for Excel reports and readers, shapefiles, web-service records and SQL Server connection
 * strings directly. Rows flattens tables to text, so the assertions compare strings whatever the
 * column types are.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Cysalix.DataExchange.Core;
using Cysalix.DataExchange.Core.Util;
using Cysalix.DataExchange.Provider;
using Cysalix.DataExchange.Provider.Shapefile;
using Cysalix.DataExchange.Provider.SqlServer;
using Cysalix.DataExchange.Provider.WebService;
using Cysalix.ExcelToolkit;
using Cysalix.ExcelToolkit.DataExchange;
using Xunit;
using Csv = Cysalix.DataExchange.Provider.Csv;
using AssetRecordContract = myDataWebService.Data.AssetRecordContract;
using FieldValuePairContract = myDataWebService.Data.FieldValuePairContract;

namespace Cysalix.DataExchange.Tests
{
    public class FileProviderTests
    {
        /// <summary>
        /// Each call creates a new folder named by a GUID under the system temp path, so tests
        /// never share files; nothing here deletes the folders afterwards.
        /// </summary>
        static string TempFolder()
        {
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
        }

        /// <summary>
        /// Every cell goes through ToString, so DBNull becomes "" and a double 7.0 becomes "7".
        /// </summary>
        static List<string[]> Rows(DataTable table)
        {
            return table.Rows.Cast<DataRow>().Select(r => r.ItemArray.Select(v => v.ToString()).ToArray()).ToList();
        }

        [Fact]
        public void CsvFileIsImportedIntoADataContainerAndExportedBack()
        {
            var folder = TempFolder();
            var input = Path.Combine(folder, "poles.csv");
            // The quoted last field holds a comma, so the reader must respect CSV quoting to keep
            // three columns rather than four.
            File.WriteAllLines(input, new[] { "PoleID,Height,Material", "P1,12.5,Timber", "P2,9,\"Steel, galvanised\"" });

            // The dictionary maps a file path to the table name it is loaded under, so poles.csv
            // becomes the "Poles" table of the DataContainer.
            var source = new Csv.ImportFromStrategy(new Dictionary<string, string> { { input, "Poles" } });
            var output = Directory.CreateDirectory(Path.Combine(folder, "out")).FullName;
            var transformation = new TransformationDetails(source, new Csv.ExportToStrategy(output));
            // Map returns the table mapping; AutoMapper then pairs its columns, which must happen
            // before Transform or no columns would be copied.
            var mapping = transformation.MappingDetails.Map("Poles", "Poles");
            new AutoMapper(mapping).MapSource();
            transformation.Transform();

            Assert.Equal(new[] { "PoleID", "Height", "Material" }, source.DataContainer["Poles"].Columns.Select(c => c.FieldName));
            // Line-for-line equality covers the header and the quotes around the comma value. It
            // also shows that the exporter names its file after the target table.
            Assert.Equal(File.ReadAllLines(input), File.ReadAllLines(Path.Combine(output, "Poles.csv")));
        }

        [Fact]
        public void ExcelWorkbookIsWrittenAndReadBack()
        {
            var path = Path.Combine(TempFolder(), "bridges.xlsx");
            var source = new InMemoryStrategy();
            var bridges = source.DataSet.Tables.Add("Bridges");
            // The caption is the display name; the read-back assertion shows it becomes the column
            // header.
            bridges.Columns.Add("AssetID", typeof(string)).Caption = "Asset ID";
            bridges.Columns.Add("Span", typeof(double));
            bridges.Columns.Add("Built", typeof(DateTime));
            // The second row leaves Built as DBNull, to show that an empty cell survives the round
            // trip as "".
            foreach (var values in new[] { new object[] { "BR1", 12.5, new DateTime(1998, 3, 4) }, new object[] { "BR2", 7.0, DBNull.Value } })
            {
                var row = bridges.NewRow();
                row.ItemArray = values;
                bridges.Rows.Add(row);
            }

            // In this test ImportStrategy is the target that writes the workbook to FilePath, and
            // ExportStrategy below is the source that reads it back.
            var excel = new ImportStrategy { FilePath = path };
            var export = new TransformationDetails(source, excel);
            new AutoMapper(export.MappingDetails.Map("Bridges", "Bridges")).MapSource();
            export.Transform();

            var read = new ExportStrategy(path, true);
            var back = new InMemoryStrategy();
            var import = new TransformationDetails(read, back);
            new AutoMapper(import.MappingDetails.Map("Bridges", "Bridges")).MapSource();
            import.Transform();

            var table = back.DataSet.Tables["Bridges"];
            // Columns come back under their display names, sorted, and every value as text.
            Assert.Equal(new[] { "Asset ID", "Built", "Span" }, table.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            // The date is returned as text from DateTime.ToString under the current culture, and
            // 12.5 as "12.5".
            Assert.Equal(new[] { "BR1", new DateTime(1998, 3, 4).ToString(), "12.5" }, Rows(table)[0]);
            Assert.Equal(new[] { "BR2", "", "7" }, Rows(table)[1]);
        }

        [Fact]
        public void ReportWorkbookHasItsTitleAboveAndItsFooterBelowTheTable()
        {
            var path = Path.Combine(TempFolder(), "report.xls");
            var data = new DataSet();
            var table = data.Tables.Add("Inventory of assets: roads/bridges [2024] and more");
            table.Columns.Add("Cat").Caption = "Category";
            table.Rows.Add("Roads");
            table.Rows.Add("Bridges");

            // The title lands on row 0 above the caption header and the footer right after the
            // last data row, which the assertion reads as rows 0 to 4.
            ExcelDataSetWriter.CreateWorkbook(data, path, "Inventory", "Generated on: today", true);

            var sheet = SpreadsheetGear.Factory.GetWorkbook(path).Worksheets[0];
            // The table name becomes the sheet name. The colon and slash turn into spaces, hence
            // the double space, and the result is cut to 28 characters plus "...", which makes 31
            // characters in all.
            Assert.Equal("Inventory of assets  roads b...", sheet.Name);
            Assert.Equal(new object[] { "Inventory", "Category", "Roads", "Bridges", "Generated on: today" },
                Enumerable.Range(0, 5).Select(r => sheet.Cells[r, 0].Value));
            // An .ods path is refused with ArgumentOutOfRangeException instead of writing a file.
            Assert.Throws<ArgumentOutOfRangeException>(() => ExcelDataSetWriter.CreateWorkbook(data, Path.ChangeExtension(path, ".ods")));
        }

        [Fact]
        public void ExcelReaderRefusesMissingFilesSheetsAndDuplicateHeaders()
        {
            var path = Path.Combine(TempFolder(), "assets.xlsx");
            var data = new DataSet();
            var table = data.Tables.Add("Assets");
            table.Columns.Add("ID");
            table.Columns.Add("Name");
            ExcelDataSetWriter.CreateWorkbook(data, path);
            // Cell [0,1], the "Name" header, is overwritten with "ID" and the workbook saved as a
            // copy, giving a sheet with two ID columns.
            var workbook = SpreadsheetGear.Factory.GetWorkbook(path);
            workbook.Worksheets[0].Cells[0, 1].Value = "ID";
            var duplicate = Path.Combine(Path.GetDirectoryName(path), "duplicate.xlsx");
            workbook.SaveAs(duplicate, SpreadsheetGear.FileFormat.OpenXMLWorkbook);

            using (var manager = new ExcelAutomationManager(path))
            {
                Assert.Equal(new[] { "Assets" }, manager.GetWorksheetNames());
                // Column positions are 1-based: ID is 1 and Name is 2.
                Assert.Equal(new Dictionary<string, int> { { "ID", 1 }, { "Name", 2 } }, manager.GetExcelWorksheetColumns("Assets"));
                // An unknown sheet name throws FileLoadException, and the message names the sheet.
                Assert.Contains("Unable to load worksheet 'Parks'", Assert.Throws<FileLoadException>(() => manager.GetExcelWorksheetColumns("Parks")).Message);
            }
            // No .xls file was ever written, so the constructor itself throws
            // FileNotFoundException.
            Assert.Throws<FileNotFoundException>(() => new ExportStrategy(Path.ChangeExtension(path, ".xls"), true));
            // Duplicate headers are caught when the reader is constructed, not later at transform
            // time.
            Assert.Contains("Duplicate header column name 'ID'", Assert.Throws<FileLoadException>(() => new ExportStrategy(duplicate, true)).Message);
        }

        [Fact]
        public void ShapefileAttributesAreWrittenAndReadBackAsText()
        {
            var path = Path.Combine(TempFolder(), "poles.shp");
            var table = new DataTable("Poles");
            table.Columns.Add("PoleID", typeof(string));
            table.Columns.Add("InstallationYear", typeof(int));
            table.Rows.Add("P1", 1998);
            table.Rows.Add("P2", DBNull.Value);

            // WriteTo and ReadFrom work with a plain DataTable; an int value comes back as text
            // and a null int as "".
            ShapefileHelper.WriteTo(path, table);
            var read = ShapefileHelper.ReadFrom(path);

            // dBASE names hold 10 characters.
            Assert.Equal(new[] { "PoleID", "Installati" }, read.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal(new[] { new[] { "P1", "1998" }, new[] { "P2", "" } }, Rows(read));
            // InstallationDate shares its first 10 characters with InstallationYear; writing the
            // table again then throws a plain Exception.
            table.Columns.Add("InstallationDate", typeof(string));
            Assert.Throws<Exception>(() => ShapefileHelper.WriteTo(path, table));
        }

        [Fact]
        public void WebServiceRecordsWithAnUnsetDateAreReadWithTheDateEmpty()
        {
            // The schema gives each field's .NET type name alongside its field name.
            var schemas = new[]
            {
                new FieldSchema { FieldName = "assetID", FieldType = "System.String" },
                new FieldSchema { FieldName = "installed", FieldType = "System.DateTime" }
            };
            // Record 7 carries a null for "installed", while record 8 carries a real date.
            var records = new[]
            {
                new AssetRecordContract("Bridges", 7, new List<FieldValuePairContract> { new FieldValuePairContract("assetID", "BR-7"), new FieldValuePairContract("installed", null) }),
                new AssetRecordContract("Bridges", 8, new List<FieldValuePairContract> { new FieldValuePairContract("assetID", "BR-8"), new FieldValuePairContract("installed", new DateTime(2020, 1, 2)) })
            };

            var table = WebServiceDataTableHelper.ToDataTable(schemas, records, "Bridges");

            // The null date is stored as DBNull.Value and the set one keeps its DateTime value,
            // both in the "installed" column.
            Assert.Equal(new object[] { DBNull.Value, new DateTime(2020, 1, 2) }, table.Rows.Cast<DataRow>().Select(r => r["installed"]));
        }

        [Fact]
        public void SqlServerConnectionStringPrefersWindowsAuthenticationAndNeedsAUserForAPassword()
        {
            // With integrated security the user and password are left out entirely, even though
            // both are given.
            Assert.Equal("Data Source=.;Initial Catalog=Assets;Integrated Security=True",
                SqlServerDbReadHelper.GetConnectionString(".", "Assets", true, "sa", "secret"));
            // Without integrated security, User ID and Password follow the catalog.
            Assert.Equal("Data Source=srv;Initial Catalog=Assets;User ID=sa;Password=secret",
                SqlServerDbReadHelper.GetConnectionString("srv", "Assets", false, "sa", "secret"));
            // An empty user drops the password too, leaving only the server and the catalog.
            Assert.Equal("Data Source=srv;Initial Catalog=Assets",
                SqlServerDbReadHelper.GetConnectionString("srv", "Assets", false, "", "secret"));
        }
    }
}
