/*
 * Computes a weighted average of the parameter values. The weights are looked up for this
 * calculator's form name and result reference. ParameterAdded adds each new parameter as a key in
 * the WeightedAverageCalculation. Each Calculate call first refreshes the weights from
 * WeightingManager, then converts every value to a double, evaluates, and returns null when the
 * result is NaN.
 */
using System.Collections.Generic;
using log4net;
using MyData.Components.Weighting;
using MyData.Components.Weighting.Data;
using MyData.Metadata;

namespace MyData.Components.XmlCalculations.Calculators
{
    public class WeigthedAverageCalculator : MDCalculationBase
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(WeigthedAverageCalculator));

        private readonly string formName;
        private readonly WeightedAverageCalculation calculation = new WeightedAverageCalculation();

        public WeigthedAverageCalculator(string formName, string resultRef)
            : base(resultRef)
        {
            this.formName = formName;
        }

        public string FormName
        {
            get { return formName; }
        }

        /// <summary>
        /// Keeps the calculation's keys in step with the registered parameters.
        /// </summary>
        protected override void ParameterAdded(string parameterRef)
        {
            base.ParameterAdded(parameterRef);
            calculation.AddKey(parameterRef);
        }

        public override object Calculate(IDictionary<string, object> parameterValues)
        {
            // Weights must be refreshed before conversion, because conversion reads them to skip
            // zero-weighted entries.
            updateWeights();
            var data = convertToCalculationInput(parameterValues);
            var result = calculation.Evaluate(data);
            return !double.IsNaN(result) ? result : (object)null;
        }

        private IDictionary<object, double> convertToCalculationInput(IEnumerable<KeyValuePair<string, object>> dictionary)
        {
            var convertedValues = new Dictionary<object, double>();
            foreach (var kvp in dictionary)
            {
                double doubleValue;
                // A parameter with weight 0 is set to 0 without its value being parsed.
                if (calculation[kvp.Key] == 0)
                {
                    doubleValue = 0;
                }
                else if (kvp.Value == null || kvp.Value.ToString() == string.Empty)
                {
                    doubleValue = 0;
                }
                else if (!double.TryParse(kvp.Value.ToString(), out doubleValue))
                {
                    logger.ErrorFormat("[{0}] = '{1}' and is not numeric. It has been set to 0 so it can be weighted.", kvp.Key, kvp.Value);
                }
                convertedValues.Add(kvp.Key, doubleValue);
            }
            return convertedValues;
        }

        private void updateWeights()
        {
            // Asks for weights for every registered parameter key and copies each returned weight
            // into the calculation.
            var weights = WeightingManager.Instance.GetParameterWeights(formName, ResultRef, ParameterRefs.Keys);
            foreach (var kvp in weights)
            {
                calculation[kvp.Key] = kvp.Value;
            }
        }
    }
}
