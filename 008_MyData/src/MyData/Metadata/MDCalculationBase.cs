/*
 * Base for calculations that compute one result from named parameter values passed to Calculate.
 * Parameter references are collected through AddParameter into a dictionary that records for each
 * whether it is a field, and subclasses can react to each new reference by overriding
 * ParameterAdded.
 */
using System.Collections.Generic;
using System.Linq;
using Cysalix.Common.Text;

namespace MyData.Metadata
{
    public abstract class MDCalculationBase
    {
        public const object INVALID_VALUE = null;

        private readonly string resultRef;
        private readonly Dictionary<string, bool> parameterRefs = new Dictionary<string, bool>();

        protected MDCalculationBase(string resultRef)
        {
            this.resultRef = resultRef;
            // Only this constructor turns the hint on; the parameterless one leaves ShowHint false
            // and ResultRef null.
            ShowHint = true;
        }

        protected MDCalculationBase()
        {
        }

        public string ResultRef
        {
            get { return resultRef; }
        }

        public abstract object Calculate(IDictionary<string, object> parameterValues);

        public bool ShowHint { get; set; }

        public Dictionary<string, bool> ParameterRefs
        {
            get { return parameterRefs; }
        }

        public void AddParameter(string parameterRef, bool isField)
        {
            // A repeated reference keeps its first isField flag and does not call ParameterAdded
            // again.
            if (parameterRefs.ContainsKey(parameterRef))
            {
                return;
            }

            parameterRefs.Add(parameterRef, isField);
            ParameterAdded(parameterRef);
        }

        protected virtual void ParameterAdded(string parameterRef)
        {
        }

        public bool IsParameter(string @ref)
        {
            // Scans every key with StringHelper.IsEqual instead of the dictionary's own key
            // lookup.
            return ParameterRefs.Keys.Any(parameterRef => StringHelper.IsEqual(@ref, parameterRef));
        }
    }
}
