using System;
using System.Linq;
using System.Text;
using MyData.Util;

namespace MyData.Components
{
    /// <summary>
    /// This class specifies the required constraints of the the percentage result for a specific percentage combination condition.
    /// </summary>
    /// <remarks>
    /// DB Column Type |  Accepatable CombinationResultType
    /// ----------------+----------------------------------
    /// System.Boolean | CT_BOOLEAN
    /// System.Int32   | CT_INTEGER or CT_DOUBLE
    /// System.Double  | CT_DOUBLE
    /// </remarks>
    public class CombinationResultConstraint
    {
        private CombinationResultType crtCombinationResultType;

        //result value range that is relevant for the Integer and Double types.
        private Pair<double> tupResultRangeDouble = new Pair<double>(double.MinValue, double.MaxValue);
        /// <summary>
        /// The type extremes act as a "no limit" marker. Setting either end to a real bound while
        /// leaving the other at its extreme still counts as unbounded, because both ends must
        /// differ from the extremes.
        /// </summary>
        private Pair<int> tupResultRangeInt32 = new Pair<int>(int.MinValue, int.MaxValue);

        /// <summary>
        /// The type of result.
        /// </summary>
        public CombinationResultType CombinationResultType
        {
            get { return this.crtCombinationResultType; }
            set { this.crtCombinationResultType = value; }
        }

        /// <summary>
        /// The value-range of the result, applicable only for Double result type.
        /// </summary>
        public Pair<double> ResultRangeDouble
        {
            get { return this.tupResultRangeDouble; }
            set { this.tupResultRangeDouble = value; }
        }

        /// <summary>
        /// The value-range of the result, applicable only for Integer result type.
        /// </summary>
        public Pair<int> ResultRangeInt32
        {
            get { return this.tupResultRangeInt32; }
            set { this.tupResultRangeInt32 = value; }
        }

        #region Public members
        /// <summary>
        /// A generous error message that describes the account-result requirement.
        /// </summary>
        public string ErrorMessage
        {
            get 
            {
                StringBuilder sbMsg = new StringBuilder();
                sbMsg.Append("The value you have entered is invalid.");
                sbMsg.Append(Environment.NewLine);
                sbMsg.Append("Please enter ");
                switch (this.crtCombinationResultType)
                {
                    case CombinationResultType.CRT_BOOLEAN:
                        sbMsg.Append("either 0 for 'false'/'no' or 1 for 'true'/'yes'");
                        break;
                    case CombinationResultType.CRT_INTEGER:
                        sbMsg.Append("a whole number");
                        // The range is mentioned only when both ends are set, matching the check
                        // in Validate, so the message never names limits that Validate does not
                        // enforce.
                        if (this.ResultRangeInt32.MemberA != int.MinValue && this.ResultRangeInt32.MemberB != int.MaxValue)
                        {
                            sbMsg.Append(" in between ");
                            sbMsg.Append(this.ResultRangeInt32.MemberA);
                            sbMsg.Append(" and ");
                            sbMsg.Append(this.ResultRangeInt32.MemberB);
                        }
                        break;
                    case CombinationResultType.CRT_DOUBLE:
                        sbMsg.Append("a decimal number");
                        if (this.ResultRangeDouble.MemberA != double.MinValue && this.ResultRangeDouble.MemberB != double.MaxValue)
                        {
                            sbMsg.Append(" in between ");
                            sbMsg.Append(this.ResultRangeDouble.MemberA);
                            sbMsg.Append(" and ");
                            sbMsg.Append(this.ResultRangeDouble.MemberB);
                        }
                        break;
                    default:
                        sbMsg.Append("a string of characters");
                        break;
                }
                sbMsg.Append(".");
                return sbMsg.ToString();
            }
        }
               
        /// <summary>
        /// Validates the constraints for a percentage value.
        /// </summary>
        /// <param name="strValue">The value to be checked against.</param>
        /// <returns></returns>
        /// <remarks>This is the primary validation routine for ensuring a percentage combination result value is consistent
        /// with the currently-stored percentage combination condition result value.</remarks>
        public bool Validate(string strValue)
        {
            // An empty entry is always accepted, whatever the type, so a user can clear a value
            // without it being rejected.
            if (String.IsNullOrEmpty(strValue)) //to allow uncommiting so it may be null or empty
            {
                return true;
            }

            double dResult = 0;
            int iResult = 0;

            switch (this.crtCombinationResultType)
            {
                case CombinationResultType.CRT_BOOLEAN:
                    // Only the exact strings "0" and "1" pass; "true", " 1" or "01" are rejected.
                    return strValue.Equals("0") || strValue.Equals("1"); 
                case CombinationResultType.CRT_INTEGER:
                    bool flag;
                    try
                    {
                        // int.Parse throws on text that is not a number and on values outside
                        // Int32, e.g. "2147483648"; both reach the catch and count as invalid.
                        // Parsing uses the current culture.
                        iResult = int.Parse(strValue);
                        if (this.ResultRangeInt32.MemberA != int.MinValue && this.ResultRangeInt32.MemberB != int.MaxValue)
                        {
                            // Both bounds are inclusive: with a range of 1 to 10, both 1 and 10
                            // pass.
                            flag = iResult >= this.ResultRangeInt32.MemberA && iResult <= this.ResultRangeInt32.MemberB;
                        }
                        else { flag = true; }
                    }
                    catch (Exception) { flag = false; }
                    return flag;
                case CombinationResultType.CRT_DOUBLE:
                    try
                    {
                        // double.Parse follows the current culture's decimal separator, so "1.5"
                        // may fail in a culture that uses a comma.
                        dResult = double.Parse(strValue);
                        if (this.ResultRangeDouble.MemberA != double.MinValue && this.ResultRangeDouble.MemberB != double.MaxValue)
                        {
                            flag = dResult >= this.ResultRangeDouble.MemberA && dResult <= this.ResultRangeDouble.MemberB;
                        }
                        else { flag = true; }
                    }
                    catch (Exception) { flag = false; }
                    return flag;
                case CombinationResultType.CRT_STRING:
                    return true;
                // Any type other than the four handled ones rejects every non-empty value.
                default:
                    return false;
            }
        }
        #endregion


        #region Static members
        /// <summary>
        /// Created lazily on first access and then shared by every string-typed column; changing
        /// its properties affects all of them.
        /// </summary>
        private static CombinationResultConstraint crcDefault = null;

        /// <summary>
        /// The default percentage combination result constraint.
        /// </summary>
        public static CombinationResultConstraint DefaultCombinationResultConstraint
        {
            get 
            {
                // The null check is not synchronized, so two threads reading this at once may each
                // build an instance; both are equivalent string constraints.
                if (crcDefault == null)
                {
                    crcDefault = new CombinationResultConstraint();
                    crcDefault.CombinationResultType = CombinationResultType.CRT_STRING;
                }
                return crcDefault;
            }
        }

        /// <summary>
        /// Returns the percentage combination result constraint that is relevant for the nominated DB column type.
        /// </summary>
        /// <param name="strDBColumnType">The result DB column type.</param>
        /// <returns></returns>
        public static CombinationResultConstraint GetCombinationResultConstraint(string strDBColumnType)
        {
            // Boolean, Int32 and Double columns each get a fresh instance with full-range
            // defaults, so a caller may set ranges without affecting others.
            CombinationResultConstraint crc = new CombinationResultConstraint();
            switch (strDBColumnType)
            {
                case "System.Boolean":
                    crc.CombinationResultType = CombinationResultType.CRT_BOOLEAN;
                    break;
                case "System.Int32":
                    crc.CombinationResultType = CombinationResultType.CRT_INTEGER;
                    break;
                case "System.Double":
                    crc.CombinationResultType = CombinationResultType.CRT_DOUBLE;
                    break;
                // Any unrecognised type name, and null, falls back to the shared string
                // constraint, which accepts every value.
                default: //i.e. "System.String"
                    return DefaultCombinationResultConstraint;
            }
            return crc;
        }
        #endregion
    }
}
