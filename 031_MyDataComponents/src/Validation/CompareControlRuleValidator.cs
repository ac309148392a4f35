/*
 * Compares one field of a row with other fields of the same row through a pluggable operator. The
 * first named column supplies the tested value and the remaining columns form the comparison list.
 * A row with any blank field among them passes without calling the operator.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using MyData.Metadata;


namespace MyData.Components.Validation
{
    public class CompareControlRuleValidator: IValidator
    {
        private readonly List<string> _paraRefs;
        private readonly string _errorMessage;
        private readonly IOperator _operator;


        public CompareControlRuleValidator(List<string> paraRefs, IOperator ioperator, string errorMessage)
        {
            _paraRefs = paraRefs;
            _operator = ioperator;
            _errorMessage = errorMessage;

        }

        public string ErrorMessage
        {
            get { return _errorMessage; }
        }

        public IEnumerable<string> Parameters
        {
            get { return _paraRefs; }
        }

       
        public IOperator Operator
        {
            get { return _operator; }
        }

        public bool Validate(DataRow dataRow)
        {
            List<object> list = _paraRefs.Select(pararef => dataRow[pararef]).ToList();
            var row = false;
            foreach (string paraRef in _paraRefs)
            {
                // A DBNull field converts to an empty string, so it counts as blank here.
                if (string.IsNullOrEmpty(dataRow[paraRef].ToString()))
                {
                    row = true;
                    break;
                }
            }
            if (row == false)
            {
                // For columns A, B and C, the operator receives A as the value and [B, C] as the
                // list.
                object val1 = list[0];
                var listObj = new List<object>();
                for (int i = 1; i < list.Count; i++)
                {
                    listObj.Add(list[i]);
                }
                return _operator.compare(val1, listObj);
            }

            return row;



        }
       

       
    }
}
