/*
 * Exercises DatabaseReader's search side. The first test reaches its private criteriaQueryBuilder
 * by reflection and checks the WHERE clause and parameters it builds from search terms. The second
 * reads Bridges records of a fresh ServiceInstance by internal id.
 */
using System.Data;
using System.Linq;
using System.Reflection;
using Cysalix.Data.Database;
using myDataWebService.Data;
using myDataWebService.Engine;
using Xunit;

namespace myDataWebService.Tests
{
    public class SearchTests
    {
        [Fact]
        public void SearchTermsAndOperatorsBecomeTheWhereClauseAndItsParameters()
        {
            var criteria = new[]
            {
                new SearchTermsContract("Asset Name", SearchOperatorsContract.SearhLike, "Bridge"),
                new SearchTermsContract("Length", SearchOperatorsContract.SearchGreaterThan, 10),
                new SearchTermsContract("Suburb", SearchOperatorsContract.SearhEquals, null),
                new SearchTermsContract("Owner]", SearchOperatorsContract.SearhNotEquals, "Council")
            };
            // the query Search(tableName, criteria) hands to the category's metadata
            MethodInfo builder = typeof(DatabaseReader).GetMethod("criteriaQueryBuilder", BindingFlags.Instance | BindingFlags.NonPublic);
            // The reader gets no metadata or database, so the clause comes from the terms alone.
            var where = (WherePackage)builder.Invoke(new DatabaseReader(null, null), new object[] { criteria });

            // Each parameter is named from the field with spaces dropped, plus the term's index. A
            // null value becomes IS NULL with no parameter, so index 2 is unused. A "]" in a name
            // is doubled inside the brackets.
            Assert.Equal("([Asset Name] LIKE @AssetName0) AND ([Length] >= @Length1) AND ([Suburb] IS NULL) AND ([Owner]]] <> @Owner3)", where.Clause);
            // LIKE values are wrapped in %.
            Assert.Equal(new[] { "@AssetName0=%Bridge%", "@Length1=10", "@Owner3=Council" },
                where.ParameterValues.Select(p => p.Key + "=" + p.Value).ToArray());
        }

        /// <summary>Records read by internal id (RetrieveMultiple): an empty id list reads none of the category's records.</summary>
        [Fact]
        public void AnEmptyListOfInternalIdsReadsNoRecord()
        {
            var service = new ServiceInstance("");
            var reader = new DatabaseReader(service.Metadata, service.Database);

            // An empty setup SQL leaves only the BR-7 row that ServiceInstance inserts.
            Assert.Equal(new[] { "BR-7" }, reader.GetRecords("Bridges", new[] { 7 }).Rows.Cast<DataRow>().Select(row => row["assetID"]));
            Assert.Empty(reader.GetRecords("Bridges", new int[0]).Rows);
        }
    }
}
