/*
 * Evaluates one stored expression string and registers every name written in it as a parameter of
 * the calculation. The constructor scans the expression once for names in square brackets or
 * single quotes and registers each name with a flag that records which form it was written in. It
 * also sets AllowNegative to its default and creates the evaluator. Each Calculate call then
 * passes the expression, AllowNegative and the supplied parameter states to that evaluator.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using log4net;
using MyData.Metadata;
using MyData.Util;

namespace MyData.Components.XmlCalculations.Calculators
{
    public class ExpressionCalculator : MDCalculationBase
    {
        /// <summary>
        /// Matches a name of ASCII letters and digits inside square brackets, such as "[A1]". Names
        /// with spaces, underscores or dots do not match and are not registered.
        /// </summary>
        private static readonly Regex RexReference = new Regex(@"\[[0-9a-zA-Z]+\]", RegexOptions.Compiled);
        /// <summary>
        /// Same pattern as RexReference, but for names inside single quotes, such as 'A1'.
        /// </summary>
        private static readonly Regex RexReferenceQuotes = new Regex(@"\'[0-9a-zA-Z]+\'", RegexOptions.Compiled);

        private readonly string expression;
        private readonly ExpressionEvaluator evaluator;
        public const bool Default_Allow_Negative = true;

        public ExpressionCalculator(string resultRef, string expression)
            : base(resultRef)
        {
            this.expression = expression;

            //extract [] parameters from express and add to dictionary
            var tmpParams= getParameters(expression);
            // Registers each name once, with the flag that getParameters chose for it.
            foreach (var param in tmpParams)
                AddParameter(param.Key, param.Value);

            AllowNegative = Default_Allow_Negative;
            evaluator = new ExpressionEvaluator();
        }

        /// <summary>
        /// Returns each distinct name mapped to true if it was found in square brackets and false
        /// if it was found in quotes. Bracket names are added first, so a name written in both
        /// forms keeps true. For example, "[a] + 'b' * 'a'" gives a→true and b→false.
        /// </summary>
        private static Dictionary<string,bool> getParameters(string expression)
        {
            var tmpList = new Dictionary<string,bool>();
            var collection = RexReference.Matches(expression);

            var paramValuesInBraces = collection.Cast<Match>()
                                        .Select(objMatch => objMatch.Value)
                                        .Select(strParamOriginal => strParamOriginal.Trim('[', ']'))
                                        .ToArray();

            var collection2 = RexReferenceQuotes.Matches(expression);

            var paramValuesInQuotes = collection2.Cast<Match>()
                                        .Select(objMatch => objMatch.Value)
                                        .Select(strParamOriginal => strParamOriginal.Trim('\'', '\''))
                                        .ToArray();
            foreach(var s in paramValuesInBraces){
                if (!tmpList.ContainsKey(s))
                    tmpList.Add(s, true);
            }
            foreach (var s in paramValuesInQuotes)
            {
                if (!tmpList.ContainsKey(s))
                    tmpList.Add(s, false);
            }

            return tmpList;
        }

        public bool AllowNegative { get; set; }

        /// <summary>
        /// The expression is parsed only for names in the constructor; it is evaluated on every
        /// call.
        /// </summary>
        public override object Calculate(IDictionary<string, object> parameterStates)
        {
            return evaluator.Calculate(expression, AllowNegative, parameterStates);
        }
    }
}
