/*
 * Builds and rewrites filter expressions for DataView.RowFilter. GenerateFilterString always
 * starts with "1 = 1", so conditions can be joined with AND. Unless invisible assets are
 * requested, it adds a clause keeping rows whose invisible column is false or null, built as
 * DevExpress criteria and turned into DataSet where syntax. ConvertColumnTypeToString takes a grid
 * filter with bracketed column names and wraps each non-string column in Convert to System.String,
 * then removes all brackets.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using DevExpress.Data.Filtering;
using DevExpress.XtraGrid.Views.Grid;

namespace MyData.Components.TreeView.Presenters
{
    public class FilterHelper
    {
        public static string GenerateFilterString(string filterString, bool showInvislbeAssets)
        {
            // For example, ("a = 1", true) gives "1 = 1 AND a = 1", while (null, false) gives the
            // base string that BindingObject compares against to decide IsFiltered.
            var filterBuilder = new StringBuilder("1 = 1");
            if (!string.IsNullOrEmpty(filterString))
                filterBuilder.Append(" AND ").Append(filterString);

            if (showInvislbeAssets == false)
            {
                //Wrap this in a group operator 
                GroupOperator operatorOr = new GroupOperator(GroupOperatorType.Or);
                operatorOr.Operands.Add(new BinaryOperator("invisible", false));
                operatorOr.Operands.Add(new UnaryOperator(UnaryOperatorType.IsNull, new OperandProperty("invisible")));

                filterBuilder.AppendFormat(" AND ({0})", CriteriaToWhereClauseHelper.GetDataSetWhere(operatorOr));
            }

            return filterBuilder.ToString();
        }

        public static string ConvertColumnTypeToString(string filter, GridView graffitiIncidentReportGridView)
        {
            if (string.IsNullOrEmpty(filter))
                return string.Empty;

            // Only bracketed names made of word characters are found; each name is then stripped
            // of its brackets.
            var matches = Regex.Matches(filter, @"\[\w+\]");
            var match = matches.Cast<object>().Select(m => m.ToString().Replace("[", string.Empty).Replace("]", string.Empty)).ToList();
            var returnString = filter.Replace("[", string.Empty).Replace("]", string.Empty);


            if (!match.Any())
                return returnString;

            foreach (var matchItem in match)
            {
                // Every bracketed name must be a field name of a column in the grid, because the
                // column is looked up to read its type.
                var columnTypeName = graffitiIncidentReportGridView.Columns.ColumnByFieldName(matchItem).ColumnType;
                if (columnTypeName != typeof(String))//convert all other types to string.
                {
                    // For example, "[Cost] > 5" with a non-string Cost column becomes
                    // "Convert(Cost, 'System.String') > 5".
                    var stringUsedForFilter = filter.Replace("[" + matchItem + "]", string.Format("Convert({0}, 'System.String')", matchItem));
                    filter = stringUsedForFilter;
                }
            }
            // Brackets still around string columns are removed so the result is plain column
            // names.
            return filter.Replace("[", string.Empty).Replace("]", string.Empty);
        }
    }
}
