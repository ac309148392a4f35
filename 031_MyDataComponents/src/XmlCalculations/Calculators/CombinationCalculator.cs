/*
 * Defines a calculation keyed by the result field's RefName. The constructor registers each
 * parameter field's RefName with the base class. Calculate hands the supplied values to an
 * MDCombination built from the form name, the result field and the parameter fields.
 */
using System.Collections.Generic;
using Cysalix.Common.Util;
using MyData.Components.Combinations.Data;
using log4net;
using MyData.Metadata;

namespace MyData.Components.XmlCalculations.Calculators
{
    public class CombinationCalculator : MDCalculationBase
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(CombinationCalculator));
        private readonly List<IFieldItem> _paramFieldItems;
        private readonly IFieldItem _resultFieldItem;
        public IFieldItem ResultFieldItem
        {
            get { return _resultFieldItem; }

        }

        public List<IFieldItem> ParamFieldItems
        {
            get { return _paramFieldItems; }
        }

        public string FormName { get; private set; }

        public string Description = "Implement description";

        /// <summary>
        /// resultFieldItem is dereferenced before the body runs and the parameter list is
        /// enumerated, so a null for either throws; the list is stored as passed, not copied.
        /// </summary>
        public CombinationCalculator(string formName, IFieldItem resultFieldItem, List<IFieldItem> paramParamFieldItems)
            : base(resultFieldItem.RefName)
        {
            _paramFieldItems = paramParamFieldItems;
            _resultFieldItem = resultFieldItem;
            foreach (var fieldItem in _paramFieldItems)
            {
                AddParameter(fieldItem.RefName, true);
            }
            FormName = formName;
        }

        public override object Calculate(IDictionary<string, object> parameterValues)
        {
            // A new MDCombination is built on every call; nothing is cached between calculations.
            var mdCombination = new MDCombination(FormName, _resultFieldItem, _paramFieldItems);
            return mdCombination.GetCombinationResult(parameterValues);
        }
    }
}
