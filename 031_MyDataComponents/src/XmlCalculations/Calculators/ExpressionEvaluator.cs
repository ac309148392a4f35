/*
 * Evaluates a calculation expression against named parameter values and returns the result as a
 * string, or null on failure. If the whole expression is a call such as "#MDSum(...)" to a
 * function registered in FormulaRegister, that method is invoked by reflection. The parameter
 * values are converted to its parameter types and passed in the dictionary's key order. Otherwise
 * "[name]" placeholders are replaced by values, and the script goes to a shared JScript engine
 * when it needs evaluating. On both paths a negative numeric result becomes "0" unless
 * allowNegative is set.
 */
#region

using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text.RegularExpressions;
using Cysalix.Common.Util;
using log4net;
using MyData.Metadata;
using System.Linq;
using System.Text;

#endregion

namespace MyData.Components.XmlCalculations.Calculators
{
    public class ExpressionEvaluator
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof (ExpressionEvaluator));
        /// <summary>
        /// Static, so one engine serves every instance of the class.
        /// </summary>
        private static readonly JScriptEval jscEvalEngine = new JScriptEval();

        /// <summary>
        /// Matches a whole expression of the form "#MD" plus letters or digits, then a
        /// parenthesised argument list; for "#MDSum([a],[b])", FUNC is "MDSum" and ARGS is
        /// "[a],[b]".
        /// </summary>
        private static readonly Regex
            rexMDCalc = new Regex("^#(?<FUNC>MD[a-zA-Z0-9]+)\\(\\s*(?<ARGS>.*)\\s*\\)$", RegexOptions.Compiled);

        /// <summary>
        /// Unit names that a single-parameter expression may resolve to; a match is returned as it
        /// stands without script evaluation.
        /// </summary>
        private readonly List<string> _networkMesaureTypeConstants = new List<string>()
        {
            "Each"

            ,"Metre"

            ,"Kilometre"

            ,"Square Metre"

            ,"Cubic Metre"

            ,"Litre"

            ,"Kilolitre"

            ,"Megalitre"

        };

        /// <summary>
        /// Returns the registered function name, or empty when the expression does not match or
        /// names an unregistered function; a failed match leaves group 1 empty, and the second
        /// check catches that.
        /// </summary>
        private string getFunctionName(string expression)
        {
            Match mc = rexMDCalc.Match(expression);
            if (mc.Groups.Count != 3)
            {
                return string.Empty;
            }
            string funName = mc.Groups[1].Value;
            if (string.IsNullOrEmpty(funName))
            {
                return string.Empty;
            }
            if (FormulaRegister.CalculationDictionary.ContainsKey(funName))
            {
                return funName;
            }
            return string.Empty;
        }

        /// <summary>
        /// An expression that looks like an MD call but names an unregistered function falls
        /// through to script evaluation.
        /// </summary>
        public object Calculate(string expression, bool allowNegative, IDictionary<string, object> parameterStates)
        {
            string funcName = getFunctionName(expression);
            if (!string.IsNullOrEmpty(funcName))
            {
                return mdFuncEval(funcName, allowNegative, parameterStates);
            }
            return jScriptEval(expression, allowNegative, parameterStates);
        }

        /// <summary>
        /// Builds two substituted copies: sbExpr takes raw values and is used for the simple path
        /// and for log text, while script takes quoted and escaped values for the engine.
        /// </summary>
        private object jScriptEval(string expression, bool allowNegative, IEnumerable<KeyValuePair<string, object>> parameterStates)
        {
            StringBuilder sbExpr = new StringBuilder(expression);
            string script = expression;
            int paramCount = 0;
            var allParameterValuesAreZeros = true;
            foreach (var pair in parameterStates)
            {
                // if any parameter do not have any value, return blank to indicate a wrong calculation setting.
                if (pair.Value == null)
                {
                    // One missing value makes the whole result null.
                    return null; 
                }
                var pValue = pair.Value.ToString();
                // The flag stays true only while every value's text is exactly "0"; "0.0" counts
                // as non-zero.
                if(allParameterValuesAreZeros)
                {
                    allParameterValuesAreZeros = pValue == "0";
                }
                sbExpr = sbExpr.Replace("[" + pair.Key + "]", pValue);
                script = substituteParameter(script, pair.Key, pValue);
                paramCount++;
            }
            // With no parameters at all, the expression is still evaluated.
            if (allParameterValuesAreZeros && paramCount > 0)
            {
                return "0"; //if all parameter has zero, return 0 directly because the [Else: ] part will be 0.
            }
            string exprToBeEvaluated = sbExpr.ToString();
            bool needJsEval = false;
            // With at most one parameter, the engine runs only if the substituted text contains a
            // character from this class; for example "[a]" with value 5 becomes "5", skips the
            // engine and is returned as "5".
            if (paramCount <= 1)
            {
                needJsEval = System.Text.RegularExpressions.Regex.IsMatch(exprToBeEvaluated, "[{}*/+-,&><=]");
                if (!needJsEval) 
                {
                    // Quotes are stripped only on this path, so "'Metre'" becomes "Metre" and is
                    // returned as a unit constant.
                    exprToBeEvaluated = exprToBeEvaluated.Replace("'", "").Replace("\"", "");
                    if (_networkMesaureTypeConstants.Contains(exprToBeEvaluated))
                    {
                        return exprToBeEvaluated;
                    }
                }
            }
            if (paramCount>1 || needJsEval) 
            {
                try
                {
                    // The engine evaluates the quoted script, not sbExpr; for "[a]/[b]" with a=5
                    // and b=0, the result "Infinity" leads to the null below.
                    exprToBeEvaluated = jscEvalEngine.Evaluate(script).ToString();
                    bool isInvalidOrNegativeResult = exprToBeEvaluated.Equals("Infinity") || exprToBeEvaluated.Equals("-Infinity") || exprToBeEvaluated.Equals("NaN");
                    if (isInvalidOrNegativeResult)
                    {
                        logger.Debug(string.Format("N/A or +/-Infinity returned from calculation result on {0} parsed values {1}", expression, sbExpr));
                        return null;
                    }
                }
                catch (Exception ex)
                {
                    logger.Debug(string.Format("Invalid calculation on {0} parsed values {1}", expression, sbExpr), ex);
                    return null;
                }
            }
            double result;
            // double.TryParse uses the current culture; non-numeric results, such as text, are
            // returned as they stand.
            bool isNumber = double.TryParse(exprToBeEvaluated, out result);
            if (!isNumber)
            {
                logger.Debug(string.Format("Result is not a number. Calculation expression: {0}", expression));
                return exprToBeEvaluated;
            }
            // For example "-3" becomes "0" when negatives are not allowed.
            if (result < 0 && !allowNegative) exprToBeEvaluated = "0";
            return exprToBeEvaluated;
        }

        /// <summary>
        /// Walks the script one character at a time, tracking whether it is inside a quoted
        /// literal. Inside quotes, a placeholder gets the escaped value without added quotes;
        /// outside, a numeric value goes in raw and any other value is escaped and wrapped in
        /// single quotes. For example, O'Neil in "[n] + 'x'" gives "'O\'Neil' + 'x'", while 12.5
        /// goes in as 12.5.
        /// </summary>
        private static string substituteParameter(string script, string key, string value)
        {
            string placeholder = "[" + key + "]";
            // Accepts an optional sign, decimals and an exponent; "1,000" is not a number, so it
            // gets quoted.
            bool isNumber = Regex.IsMatch(value, "^[-+]?[0-9]*\\.?[0-9]+([eE][-+]?[0-9]+)?$");
            string escaped = value.Replace("\\", "\\\\").Replace("'", "\\'").Replace("\"", "\\\"")
                .Replace("\r", "\\r").Replace("\n", "\\n").Replace("\u2028", "\\u2028").Replace("\u2029", "\\u2029");
            var sb = new StringBuilder();
            // '\0' means outside any literal; otherwise it holds the quote character that opened
            // the literal.
            char quote = '\0';
            for (int i = 0; i < script.Length; i++)
            {
                if (string.CompareOrdinal(script, i, placeholder, 0, placeholder.Length) == 0)
                {
                    sb.Append(quote != '\0' ? escaped : (isNumber ? value : "'" + escaped + "'"));
                    i += placeholder.Length - 1;
                    continue;
                }
                char c = script[i];
                sb.Append(c);
                // Inside a literal, a backslash copies the next character too, so an escaped quote
                // does not end the literal.
                if (quote != '\0' && c == '\\' && i + 1 < script.Length)
                {
                    sb.Append(script[++i]);
                }
                else if (quote == '\0' && (c == '\'' || c == '"'))
                {
                    quote = c;
                }
                else if (c == quote)
                {
                    quote = '\0';
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Dictionary keys are matched to method parameters by position, so their enumeration order
        /// decides the argument order. getParameterTypes runs before the try, so an exception from
        /// it, such as more keys than a non-array method has parameters, reaches the caller instead
        /// of yielding null.
        /// </summary>
        private object mdFuncEval(string functionName, bool allowNegative, IDictionary<string, object> parameterStates)
        {
            string result = null;
            var methodInfo = FormulaRegister.CalculationDictionary[functionName];
            var methodParameters = methodInfo.GetParameters();
            var parameterNames = parameterStates.Keys.ToArray();
            var targetParameterTypes = getParameterTypes(parameterNames, methodParameters); 

            try
            {
                var paramValues = getParameterValues(functionName,parameterNames, targetParameterTypes, parameterStates, methodParameters);
                object calcOutput = methodInfo.Invoke(null, paramValues);

                if (calcOutput != null)
                {
                    result = calcOutput.ToString();
                    // Only double or int return types are clamped, for example -2.5 becomes "0";
                    // other types are returned as their ToString text.
                    if (methodInfo.ReturnType == typeof (double) || methodInfo.ReturnType == typeof (int))
                    {
                        double resultToCheck = double.Parse(result);
                        if (resultToCheck < 0 && !allowNegative) return "0";
                    }
                }
            }
            catch (Exception ex)
            {
                logger.WarnFormat(ex.Message);
                return null;
            }

            return result;
        }

        /// <summary>
        /// If the method's only parameter is an array, every value is converted to its element type
        /// and packed into one array passed as the single argument. Otherwise values fill
        /// parameters by position. Trailing optional parameters with no value get their declared
        /// defaults, and a missing required one throws ArgumentException.
        /// </summary>
        private object[] getParameterValues(string functionName, string[] parameters, IDictionary<string, Type> parameterTypes, IDictionary<string, object> parameterStates, ParameterInfo[] parameterInfos)
        {
            if (isArbitraryParameters(parameterInfos))
            {
                Type elementType = parameterInfos[0].ParameterType.GetElementType();
                Array typedParameters = Array.CreateInstance(elementType, parameters.Length);

                // all params have the same type using param<>
                for (int i = 0; i < parameters.Length; i++)
                {
                    string parameterName = parameters[i];
                    object parameterState = parameterStates[parameterName];
                    object targetValue = convertPrarmeterValue(parameterState, elementType, parameterName, functionName);
                    typedParameters.SetValue(targetValue, i);
                }
                return new object[]{typedParameters};
            }

            // use a normal method
            var paramValues = new List<object>();
            for (int i = 0; i < parameterInfos.Length; i++ )
            {
                if (i < parameters.Length)
                {
                    string parameterName = parameters[i];
                    object parameterState = parameterStates[parameterName];
                    var paramType = parameterTypes[parameterName];
                    object targetValue = convertPrarmeterValue(parameterState, paramType, parameterName, functionName);
                    paramValues.Add(targetValue);
                }
                else if (parameterInfos[i].IsOptional)
                {
                    paramValues.Add(parameterInfos[i].DefaultValue);
                    continue;
                }
                else
                {
                    throw new ArgumentException(string.Format("Parameter length mismatch in {0} ref {1}.",functionName,parameters[0]));
                }
            }
            return paramValues.ToArray();
        }

        private static bool isArbitraryParameters(ParameterInfo[] infos)
        {
            // Any method whose only parameter is an array type counts, whether or not it is
            // declared with params.
            return infos.Length == 1 &&  infos[0].ParameterType.IsArray;
        }

        private Dictionary<string, Type> getParameterTypes(string[] parameters,ParameterInfo[] infos)
        {
            var types = new Dictionary<string, Type>();
            if (isArbitraryParameters(infos))
            {
                var type = infos[0].ParameterType.GetElementType();
                foreach (var param in parameters)
                {
                    types.Add(param,type);
                }
            }
            else
            {
                for (int i = 0; i < parameters.Length; i++)
                {
                    types.Add(parameters[i], infos[i].ParameterType);
                }
            }
            return types;
        }

        /// <summary>
        /// A null, DBNull or empty-string value gives CysalixUtilities.GetDefaultValue for the
        /// target type. A conversion failure is logged as a warning and also gives that default, so
        /// a bad value is not fatal.
        /// </summary>
        private object convertPrarmeterValue(object parameterValue, Type parameterType, string parameterName = null, string functionName = null)
        {
            try
            {
                if (parameterValue == null || parameterValue == DBNull.Value || parameterValue.Equals(string.Empty))
                {
                    return CysalixUtilities.GetDefaultValue(parameterType);
                }
                return DataConverter.ConvertData(typeof(object), parameterType, parameterValue);
            }
            catch (Exception ex)
            {
                logger.Warn(ex.Message);
                logger.WarnFormat("Could not convert '{0}' to '{1}' for the parameter '{2}' in the function '{3}'", parameterValue, parameterType, parameterName,
                    functionName);
                return CysalixUtilities.GetDefaultValue(parameterType);
            }
        }        
    }
}
