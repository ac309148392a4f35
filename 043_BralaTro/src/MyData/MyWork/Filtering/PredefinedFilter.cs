/*
 * Named filter entry that pairs display text, which ToString returns for list display, with its
 * parsed criteria and its date-parameter settings.
 */
using DevExpress.Data.Filtering;

namespace MyData.MyWork.Filtering
{
    public class PredefinedFilter
    {
        public string DisplayText;
        public CriteriaOperator CriteriaOperator;
        public bool RequireDateParameter;
        public int timeOffSet;

        public override string ToString()
        {
            return DisplayText;
        }
    }
}
