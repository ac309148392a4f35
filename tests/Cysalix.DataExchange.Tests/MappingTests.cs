/*
 * Tests of how MappingDetails pairs source tables and columns with target ones, how profiles save
 * and restore those pairs, how AutoMapper fills them, and how Validate and Transform act on the
 * data. Source builds an "Assets" table of three string columns and two rows. Target builds an
 * empty "Bridges" table whose captions resemble the source names, so display-name and
 * case-insensitive matching can be observed. Each test wraps fresh copies in a
 * TransformationDetails, maps a table and then columns, and then transforms or inspects the
 * result.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using Cysalix.DataExchange.Core;
using Cysalix.DataExchange.Core.Util;
using Cysalix.DataExchange.Provider;
using Xunit;

namespace Cysalix.DataExchange.Tests
{
    public class MappingTests
    {
        static InMemoryStrategy Source()
        {
            var source = new InMemoryStrategy();
            var assets = source.DataSet.Tables.Add("Assets");
            assets.Columns.Add("AssetID", typeof(string));
            // "Length (m)" is the display name that AutoMapper compares with target captions once
            // field names fail to match.
            assets.Columns.Add("Length", typeof(string)).Caption = "Length (m)";
            assets.Columns.Add("Notes", typeof(string));
            AddRow(assets, "BR1", "12.5", "old");
            // " 7 " carries surrounding spaces, yet the profile test still finds 7.0 in the double
            // Span column.
            AddRow(assets, "BR2", " 7 ", "");
            return source;
        }

        /// <summary>A data container sees the rows made by NewRow.</summary>
        static void AddRow(DataTable table, params object[] values)
        {
            // ItemArray assigns values by position, so the arguments must follow the column order.
            var row = table.NewRow();
            row.ItemArray = values;
            table.Rows.Add(row);
        }

        static InMemoryStrategy Target()
        {
            var target = new InMemoryStrategy();
            var bridges = target.DataSet.Tables.Add("Bridges");
            // ID's caption equals the source field name AssetID, and Span's caption "length (M)"
            // differs from "Length (m)" only in case.
            bridges.Columns.Add("ID", typeof(string)).Caption = "AssetID";
            bridges.Columns.Add("Span", typeof(double)).Caption = "length (M)";
            return target;
        }

        static string TempFolder()
        {
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
        }

        [Fact]
        public void ProfileIsSavedLoadedAndItsMappingApplied()
        {
            var first = new TransformationDetails(Source(), Target());
            var mapping = first.MappingDetails.Map("Assets", "Bridges");
            mapping.Map("AssetID", "ID");
            mapping.Map("Length", "Span");
            var path = Path.Combine(TempFolder(), "bridges");
            // The profile is written from the MappingDetails of the first transformation; the next
            // line finds it by listing the folder, which holds only this file.
            ProfileHelper.SaveProfile(first.MappingDetails, path, "Bridges from the asset list");

            var file = ProfileHelper.GetProfileFiles(Path.GetDirectoryName(path)).Single();
            var target = Target();
            var second = new TransformationDetails(Source(), target);
            // Loading applies the saved pairs to a new transformation over fresh source and target
            // copies and marks it IsFromProfile.
            ProfileHelper.LoadProfile(second.MappingDetails, file);
            second.Transform();

            Assert.True(second.MappingDetails.IsFromProfile);
            Assert.Equal("Bridges from the asset list", Profile.Load(file).Description);
            var rows = target.DataSet.Tables["Bridges"].Rows.Cast<DataRow>().ToList();
            Assert.Equal(new object[] { "BR1", "BR2" }, rows.Select(r => r["ID"]));
            // The strings "12.5" and " 7 " arrive in Span as the doubles 12.5 and 7.0.
            Assert.Equal(new object[] { 12.5, 7.0 }, rows.Select(r => r["Span"]));
        }

        [Fact]
        public void LoadingAProfileReportsTheTablesAndColumnsItCanNotFind()
        {
            var first = new TransformationDetails(Source(), Target());
            var mapping = first.MappingDetails.Map("Assets", "Bridges");
            mapping.Map("AssetID", "ID");
            // Remarks is not a column of Target's Bridges table, yet this Map call succeeds.
            mapping.Map("Notes", "Remarks");
            // A table mapping to Culverts is saved with no column pairs; the second target has no
            // such table.
            first.MappingDetails.Map("Assets", "Culverts");
            // SaveToProfile returns the profile in memory, so this test uses no file.
            var profile = first.MappingDetails.SaveToProfile();

            var source = Source();
            // Notes is removed from the source, and the target both lacks Remarks and forbids new
            // columns through ALLOW_CREATE_COLUMN, so neither end of the Notes pair can be found.
            source.DataSet.Tables["Assets"].Columns.Remove("Notes");
            var target = new DataSet();
            var bridges = target.Tables.Add("Bridges");
            bridges.Columns.Add("ID", typeof(string));
            bridges.ExtendedProperties[Table.ALLOW_CREATE_COLUMN] = false;
            // The hand-built DataSet reaches the transformation through the DataContainerStrategy
            // declared at the end of this class.
            var second = new TransformationDetails(source, new DataContainerStrategy(new DataContainer(target, false)));
            var results = second.MappingDetails.LoadFromProfile(profile);

            Assert.True(results.HasMissingColumns);
            // Both missing ends are reported: the source column Notes and the target column
            // Remarks.
            Assert.Equal(new[] { "Notes", "Remarks" }, results.GetMissingColumns());
            Assert.True(results.HasMissingTables);
            // GetMissingTables takes the target container to tell which mapped tables it cannot
            // find.
            Assert.Equal(new[] { "Culverts" }, results.GetMissingTables(second.MappingDetails.Target));
            // What could be found is still mapped.
            var loaded = second.MappingDetails.Mappings.Single();
            Assert.Equal(new[] { "AssetID" }, loaded.Mappings.Select(m => m.SourceColumn.FieldName));
        }

        [Fact]
        public void AutoMapperMatchesByFieldNameThenDisplayNameAndCreatesTheRest()
        {
            var details = new TransformationDetails(Source(), Target()).MappingDetails;
            var mapping = details.Map("Assets", "Bridges");

            // MapSource walks the source columns and looks for a target column for each one.
            new AutoMapper(mapping).MapSource();

            var pairs = mapping.Mappings.ToDictionary(m => m.SourceColumn.FieldName, m => m.TargetColumn.FieldName);
            // "AssetID" matches the display name of ID only after the field names failed;
            // "Length (m)" matches "length (M)" without regard to case; Notes has no match and is created.
            Assert.Equal("ID", pairs["AssetID"]);
            Assert.Equal("Span", pairs["Length"]);
            Assert.Equal("Notes", pairs["Notes"]);
            // The created column is added to the target table itself, not only recorded in the
            // mapping.
            Assert.True(details.Target["Bridges"].ContainsColumn("Notes"));
        }

        [Fact]
        public void AutoMapperFromTheTargetKeepsExistingMappingsAndSkipsReadOnlyColumns()
        {
            var target = Target();
            // The read-only AssetID column would otherwise match the source AssetID by field name.
            target.DataSet.Tables["Bridges"].Columns.Add("AssetID", typeof(string)).ExtendedProperties[Column.IS_READ_ONLY] = true;
            var details = new TransformationDetails(Source(), target).MappingDetails;
            var mapping = details.Map("Assets", "Bridges");
            // ID is paired with Notes by hand before the automatic pass, so the pass must not
            // replace this pair.
            mapping.Map("Notes", "ID");

            // MapTarget walks the target columns instead, leaves ID's existing pair alone and does
            // not map columns flagged IS_READ_ONLY.
            new AutoMapper(mapping).MapTarget();

            Assert.Equal("Notes", mapping.GetMapping(details.Target["Bridges"]["ID"]).SourceColumn.FieldName);
            Assert.Null(mapping.GetMapping(details.Target["Bridges"]["AssetID"]));
            // Span has no same-named source column and gets Length through the case-insensitive
            // caption match.
            Assert.Equal("Length", mapping.GetMapping(details.Target["Bridges"]["Span"]).SourceColumn.FieldName);
        }

        [Fact]
        public void MappingRulesRefuseConflictsAndBadTypes()
        {
            var details = new TransformationDetails(Source(), Target()).MappingDetails;
            var mapping = details.Map("Assets", "Bridges");
            mapping.Map("AssetID", "ID");

            // Mapping the same pair of tables again returns the existing mapping rather than
            // adding a second one.
            Assert.Same(mapping, details.Map("Assets", "Bridges"));
            // A target column accepts only one source column, so mapping Notes onto the
            // already-used ID is refused.
            Assert.Contains("already mapped", Assert.Throws<ArgumentException>(() => mapping.Map("Notes", "ID")).Message);
            // Repeating an existing pair is refused too, but with a different message.
            Assert.Contains("already exists", Assert.Throws<ArgumentException>(() => mapping.Map("AssetID", "ID")).Message);
            // A source table name that does not exist is refused at Map time.
            Assert.Throws<ArgumentException>(() => details.Map("Missing", "Bridges"));

            var source = Source();
            source.DataSet.Tables["Assets"].Columns.Add("Built", typeof(DateTime));
            var other = new TransformationDetails(source, Target()).MappingDetails.Map("Assets", "Bridges");
            // A DateTime column cannot feed the double Span column; this is checked when the pair
            // is made, not at Transform.
            Assert.Contains("Can not convert", Assert.Throws<ArgumentException>(() => other.Map("Built", "Span")).Message);
        }

        [Fact]
        public void TransformRefusesUnconvertibleDataAndUnmappedRequiredColumns()
        {
            var source = Source();
            // "long" cannot be parsed as a double, so this third row fails the Length to Span
            // conversion.
            AddRow(source.DataSet.Tables["Assets"], "BR3", "long", "");
            var target = Target();
            var transformation = new TransformationDetails(source, target);
            var mapping = transformation.MappingDetails.Map("Assets", "Bridges");
            mapping.Map("Length", "Span");
            // ID is left unmapped, so marking it required yields an error about the column as a
            // whole.
            transformation.MappingDetails.Target["Bridges"]["ID"].IsRequired = true;

            var errors = transformation.MappingDetails.Validate().ToList();

            Assert.Equal(2, errors.Count);
            // The required-column error has no Row, while the conversion error carries the failing
            // row and the source column Length.
            Assert.Contains(errors, e => e.Row == null && e.Column.FieldName == "ID");
            Assert.Contains(errors, e => e.Row != null && e.Column.FieldName == "Length");
            // Transform checks first and throws, writing none of the rows, the two valid ones
            // included.
            Assert.Throws<ArgumentException>(() => transformation.Transform());
            Assert.Empty(target.DataSet.Tables["Bridges"].Rows);
        }

        [Fact]
        public void TransformRunsOnceAndFillsEmptyCellsWithTheTargetDefault()
        {
            var target = Target();
            // The target default "none" fills cells whose source value is empty.
            target.DataSet.Tables["Bridges"].Columns.Add("Remarks", typeof(string)).DefaultValue = "none";
            var transformation = new TransformationDetails(Source(), target);
            var mapping = transformation.MappingDetails.Map("Assets", "Bridges");
            mapping.Map("Notes", "Remarks");

            transformation.Transform();

            // BR1's "old" is copied as it is, while BR2's empty Notes is replaced by the default
            // "none".
            Assert.Equal(new object[] { "old", "none" }, target.DataSet.Tables["Bridges"].Rows.Cast<DataRow>().Select(r => r["Remarks"]));
            // A second Transform on the same TransformationDetails throws ArgumentException.
            Assert.Throws<ArgumentException>(() => transformation.Transform());
        }

        [Fact]
        public void ARowAddedByItsValuesIsTransformedToo()
        {
            var source = Source();
            // This row is added by its values and not through AddRow's NewRow path, and the
            // assertion below shows it is still transformed.
            source.DataSet.Tables["Assets"].Rows.Add("BR3", "3", "new");
            var target = Target();
            var transformation = new TransformationDetails(source, target);
            transformation.MappingDetails.Map("Assets", "Bridges").Map("AssetID", "ID");

            transformation.Transform();

            Assert.Equal(new object[] { "BR1", "BR2", "BR3" }, target.DataSet.Tables["Bridges"].Rows.Cast<DataRow>().Select(r => r["ID"]));
        }

        /// <summary>The exchange strategy of a data container built by the test.</summary>
        class DataContainerStrategy : IDataContainerExchangeStrategy
        {
            /// <summary>
            /// The container is handed in ready-made, and PreExchange and PostExchange do nothing,
            /// so no preparation or clean-up runs around the exchange.
            /// </summary>
            public DataContainerStrategy(IDataContainer container) { DataContainer = container; }
            public IDataContainer DataContainer { get; }
            public void PreExchange(MappingDetails mappingDetails) { }
            public void PostExchange(MappingDetails mappingDetails) { }
        }
    }
}
