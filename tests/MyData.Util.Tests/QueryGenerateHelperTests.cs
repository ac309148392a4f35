/*
 * Tests QueryGenerateHelper.WhereIn, which turns a column and a list of values into an IN clause.
 * Its output is run as a DataView or DataTable.Select filter over four bridge rows. The third
 * argument quotes the values and the fourth negates the clause, as rows 2 and 4 are left after
 * excluding 1 and 3. An empty list matches nothing, or everything when negated.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Cysalix.Data.Database;
using Xunit;

namespace MyData.Tests
{
    public class QueryGenerateHelperTests
    {
        private static DataTable Assets()
        {
            var table = new DataTable("Bridges");
            table.Columns.Add("uniqueID", typeof(int));
            table.Columns.Add("assetID", typeof(string));
            table.Columns.Add("invisible", typeof(int));
            table.Rows.Add(1, "BR1", 0);
            table.Rows.Add(2, "O'Neil Bridge", 0);
            table.Rows.Add(3, "BR3", 1);
            table.Rows.Add(4, "BR4", 0);
            return table;
        }

        [Fact]
        public void MergeFormOffersOnlyTheAssetsNotAlreadyChosen()
        {
            var view = new DataView(Assets()) { RowFilter = QueryGenerateHelper.WhereIn("uniqueID", new List<int> { 1, 3 }, false, true), Sort = "uniqueID ASC" };

            Assert.Equal(new[] { 2, 4 }, view.Cast<DataRowView>().Select(r => (int)r["uniqueID"]));
        }

        [Fact]
        public void AssetIdsAreQuotedForTheServerAndForDataTableSelect()
        {
            var where = QueryGenerateHelper.WhereIn("assetID", new List<string> { "O'Neil Bridge", "BR4" }, true, false);

            // The column name is bracketed and the quote inside a value is doubled;
            // DataTable.Select accepts this text as it is and finds rows 2 and 4.
            Assert.Equal("[assetID] IN ('O''Neil Bridge', 'BR4')", where);
            Assert.Equal(new[] { 2, 4 }, Assets().Select(where).Select(r => (int)r["uniqueID"]).OrderBy(id => id));
            Assert.Equal("[uniqueID] IN (7, 9)", QueryGenerateHelper.WhereIn("uniqueID", new[] { 7, 9 }, false, false));
            // the quoted form also compares with a number column
            Assert.Equal(3, Assets().Select(QueryGenerateHelper.WhereIn("invisible", new[] { 0 }, true)).Length);
        }

        [Fact]
        public void EmptyListMatchesNothingOrEverything()
        {
            Assert.Empty(Assets().Select(QueryGenerateHelper.WhereIn("uniqueID", new int[0], false, false)));
            // Negated with nothing to exclude, the clause must keep all four rows.
            Assert.Equal(4, Assets().Select(QueryGenerateHelper.WhereIn("uniqueID", new int[0], false, true)).Length);
        }
    }
}
