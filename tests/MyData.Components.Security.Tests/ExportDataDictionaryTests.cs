/*
 * Exports a data dictionary through ExportDataDictionaryPresenter for an asset register holding
 * one category built in code. The nested Category and Index classes supply that category, and
 * CategoryConfigurationTests uses Index as well. The options carry the categories, which column
 * fields are on, which asset index fields are on, and four flags. ProcessAllAssetCategories turns
 * them into one DataTable per sheet, and ExportToExcelFile writes the set to the file named by
 * ExportFileName.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using MyData.Components.AssetRegister;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Component;
using MyData.Components.ExportDataDictionary;
using MyData.Components.Services;
using MyData.Metadata;
using Xunit;

namespace MyData.Components.Tests
{
    public class ExportDataDictionaryTests
    {
        /// <summary>A category built field by field, as the index parsers build one from its XML.</summary>
        internal class Category : Metadata, IAssetCategoryMetadata
        {
            /// <summary>
            /// Casts the base metadata objects to their concrete types to set the table and display
            /// names and add three fields. uniqueID is the primary key, and assetID has a field
            /// size of 50, which the export later reports as its length.
            /// </summary>
            public Category(string table, string label)
            {
                var data = (DataMetadata)DataMetadata;
                data.TableName = table;
                ((UIMetadata)UIMetadata).DisplayName = label;
                data.AddField(new FieldItem("uniqueID", typeof(int), isPrimary: true));
                data.AddField(new FieldItem("assetID", typeof(string), fieldSize: 50));
                data.AddField(new FieldItem("deckArea", typeof(double)));
            }

            public IEnumerable<ValuationComponentDescriptor> ValuationOutputs { get { return Enumerable.Empty<ValuationComponentDescriptor>(); } }
            public bool IsEmptyValuationComponent(DataRow original, ValuationComponentDescriptor descriptor) { return true; }
            public IEnumerable<ReportField> ReportFields { get { return Enumerable.Empty<ReportField>(); } }
            public bool IsPmMetreSupported { get { return false; } }
        }

        internal class Index : IAssetIndexParser
        {
            public IDictionary<string, IAssetCategoryMetadata> GenerateAssetDictionary()
            {
                // Keys the single category by its Identifier, giving the register one category to
                // export.
                return new IAssetCategoryMetadata[] { new Category("Bridges", "Bridges") }.ToDictionary(c => c.Identifier);
            }
        }

        [Fact]
        public void EachCategorysFieldsAreExportedToTheirOwnSheet()
        {
            var register = new AssetRegisterService(new Index());
            var presenter = new ExportDataDictionaryPresenter(register, null)
            {
                ExportFileName = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xlsx")
            };
            // Every default field is listed, but only Field Name, Field Type and Field Length are
            // switched on, and these become the Bridges sheet's columns in that order.
            var fields = presenter.DefaultFields.ToDictionary(f => f.Key, f => f.Key == "Field Name" || f.Key == "Field Type" || f.Key == "Field Length");
            var options = new ExportDataDictionaryPresenter.ExportDataDictionaryOptions(register.GetAllAssetCategories(), fields,
                presenter.AssetIndexDefaultFields, false, false, true, true);

            List<DataTable> sheets = presenter.ProcessAllAssetCategories(options);
            var data = new DataSet();
            sheets.ForEach(data.Tables.Add);
            presenter.ExportToExcelFile(data);

            // Two sheets come back, Bridges and one more. The second test shows that the extra
            // sheet goes away when the third flag is false and the index fields are off.
            Assert.Equal(2, sheets.Count);
            DataTable bridges = sheets.Single(t => t.TableName == "Bridges");
            Assert.Equal(new[] { "Field Name", "Field Type", "Field Length" }, bridges.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal(new[] { "uniqueID", "assetID", "deckArea" }, bridges.Rows.Cast<DataRow>().Select(r => r["Field Name"]));
            // Field Length is stored as text, so the 50 given to assetID compares as the string
            // "50".
            Assert.Equal("50", bridges.Rows[1]["Field Length"]);
            // Opening the written file with SpreadsheetGear confirms that each DataTable became
            // its own worksheet.
            var workbook = SpreadsheetGear.Factory.GetWorkbook(presenter.ExportFileName);
            Assert.Equal(2, workbook.Worksheets.Count);
        }

        [Fact]
        public void CategoriesAreExportedWithoutTheAssetIndexOrItsFields()
        {
            var register = new AssetRegisterService(new Index());
            var presenter = new ExportDataDictionaryPresenter(register, null);
            var fields = presenter.DefaultFields.ToDictionary(f => f.Key, f => f.Key == "Field Name");
            var noIndexFields = presenter.AssetIndexDefaultFields.ToDictionary(f => f.Key, f => false);
            // Compared with the first test, the third flag is false and every asset index field is
            // off. With these options only the Bridges sheet is returned.
            var options = new ExportDataDictionaryPresenter.ExportDataDictionaryOptions(register.GetAllAssetCategories(), fields,
                noIndexFields, false, false, false, true);

            List<DataTable> sheets = presenter.ProcessAllAssetCategories(options);

            Assert.NotNull(sheets);
            Assert.Equal(new[] { "Bridges" }, sheets.Select(t => t.TableName));
        }
    }
}
