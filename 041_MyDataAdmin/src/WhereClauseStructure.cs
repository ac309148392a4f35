/*
 * Holds a WHERE-clause string together with a SqlConditionalOperator value.
 */
namespace MyData.Admin
{
    public class WhereClauseStructure
    {
        public string WhereClauseString { get; set; }
        public SqlConditionalOperator Operator { get; set; }
    }
}
