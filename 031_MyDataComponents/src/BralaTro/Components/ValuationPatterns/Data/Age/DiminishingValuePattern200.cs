/*
 * Models an age-based pattern with a fixed gradient of 2.0, whose one state reports remaining
 * useful life as (1 − Age/UL) × 100. The pattern owns a single state object, and every indexer
 * lookup parses the condition into that object's Age and returns it. Lookups therefore overwrite
 * one another, and a held reference always shows the latest age. UL starts at the -1 sentinel and
 * must be assigned before any result is read, or the calculation throws. Editing operations, the
 * name setters and the state's condition properties throw NotSupportedException.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using MyData.Components.ValuationPatterns.Data.Constants;
using MyData.Components.ValuationPatterns.Data.Interfaces;
using MyData.Util;

namespace MyData.Components.ValuationPatterns.Data.Age
{
    public class DiminishingValuePattern200 : IValuationPattern
    {
        #region Fields

        /// <summary>
        /// Marks UL and Age as not yet set. It is compared exactly in calcConsumption.
        /// </summary>
        private const double notInitUL = -1;
        private const double _consumptionGradient = 2.0;

        /// <summary>
        /// Shared state returned by every lookup; no other state is ever created.
        /// </summary>
        readonly DiminishingValuePatternState universalAgeState;
        /// <summary>
        /// Backs States with a single entry, the same object as universalAgeState.
        /// </summary>
        private readonly IValuationPatternState[] stateList;

        #endregion

        #region Properties

        /// <summary>
        /// Useful life, which must be set before results are read. 0 makes every result 0.
        /// </summary>
        public double UL { get; set; }

        #endregion
        #region ctor

        public DiminishingValuePattern200()
        {
            UL = notInitUL;
            universalAgeState = new DiminishingValuePatternState(this);
            stateList = new IValuationPatternState[] { universalAgeState };
        }

        #endregion

        #region Methods

        /// <summary>
        /// double.Parse uses the current culture and throws FormatException on non-numeric text. A
        /// successful parse replaces the shared Age.
        /// </summary>
        private DiminishingValuePatternState getState(string value)
        {
            var age = double.Parse(value);
            universalAgeState.Age = age;
            return universalAgeState;
        }
        /// <summary>
        /// Null gives 0; any value gives 2.0, independent of age and UL.
        /// </summary>
        public double ConsumptionGradient(double? condition)
        {
            if (!condition.HasValue)
                return 0;
            return _consumptionGradient;
        }

        #region IValuationPattern Members

        public string PatternCode
        {
            get { return "Age Based (Diminishing Value method 200)"; }
            set { throw new NotSupportedException(); }
        }

        public string Description
        {

            get { return "bralaTro age based diminishing value depreciation at 200% / Usefull Life."; }
            set { throw new NotSupportedException(); }
        }

        public IEnumerable<IValuationPatternState> States { get { return stateList; } }

        IValuationPatternState IValuationPattern.this[string condition]
        {
            get { return getState(condition); }
        }

        /// <summary>
        /// The score is formatted invariantly and then parsed back with the current culture. The
        /// parse only accepts that string if the two cultures read it the same way.
        /// </summary>
        IValuationPatternState IValuationPattern.this[int conditionScore]
        {
            get { return getState(conditionScore.ToString(CultureInfo.InvariantCulture)); }
        }

        /// <summary>
        /// A null condition returns null without touching the state. Otherwise the value is
        /// converted to text and reparsed in the current culture, and the result is formatted
        /// invariantly; for example, UL 8 with condition 2 gives "75".
        /// </summary>
        string IValuationPattern.this[double? condition, PatternRules rule]
        {
            get
            {
                if (!condition.HasValue) return null;
                var result = getState(condition.ToString());
                return result[rule].ToString(CultureInfo.InvariantCulture);
            }

        }

        #endregion

        /// <summary>
        /// Only the one built-in state exists, so state editing is refused.
        /// </summary>
        public IValuationPatternState AddState()
        {
            throw new NotSupportedException();
        }

        public void DeleteState(IValuationPatternState state)
        {
            throw new NotSupportedException();
        }

        public void DecreasePatternStateSeverity(IValuationPatternState state)
        {
            throw new NotSupportedException();
        }

        public void IncreasePatternStateSeverity(IValuationPatternState state)
        {
            throw new NotSupportedException();
        }

        #endregion
        #region Nested type: DiminishingValuePatternState

        class DiminishingValuePatternState : IValuationPatternState
        {
            #region Fields

            private readonly DiminishingValuePattern200 _diminishingValuePattern200;

            #endregion
            #region ctor

            /// <summary>
            /// Age begins at the sentinel until getState assigns it.
            /// </summary>
            public DiminishingValuePatternState(DiminishingValuePattern200 _diminishingValuePattern200)
            {
                this._diminishingValuePattern200 = _diminishingValuePattern200;
                Age = notInitUL;
            }

            #endregion

            #region Properties

            public double Age { get; set; }

            #endregion

            #region Methods

            /// <summary>
            /// UL is read from the pattern on each call, so it reflects the latest assignment. The
            /// sentinel check comes first so that an unset UL throws instead of producing a number.
            /// A UL of 0, or an age at or past UL, yields 0. For example, UL 8 with Age 2 gives (1
            /// − 0.25) × 100 = 75, and Age 9 gives 0. The 2.0 gradient is not used in this result.
            /// </summary>
            public double calcConsumption()
            {
                var UL = _diminishingValuePattern200.UL;
                if (UL == notInitUL)
                    throw new Exception("Useful life has not been initialized.");

                if (UL == 0 || Age >= UL)
                    return 0;

                return (1 - Age / UL) * 100;
            }

            #endregion
            #region IValuationPatternState Members

            public IValuationPattern ValuationPattern
            {
                get { return _diminishingValuePattern200; }
            }

            public int ConditionScore
            {
                get { throw new NotSupportedException(); }
                set { throw new NotSupportedException(); }
            }

            public string Condition
            {
                get { throw new NotSupportedException(); }
                set { throw new NotSupportedException(); }
            }

            /// <summary>
            /// The rule is ignored, so all rules, RULResult and WDVResult share this one value.
            /// </summary>
            public double this[PatternRules rule] { get { return calcConsumption(); } }

            public double RULResult
            {
                get { return calcConsumption(); }
                set { throw new NotSupportedException(); }
            }

            public double WDVResult
            {
                get { return calcConsumption(); }
                set { throw new NotSupportedException(); }
            }

            public double ConsumptionGradient
            {
                get { return _consumptionGradient; }
            }

            /// <summary>
            /// A single-state pattern, so both links point back to this state.
            /// </summary>
            public IValuationPatternState PreviousState { get { return this; } }

            public IValuationPatternState NextState { get { return this; } }

            #endregion
        }

        #endregion
    }
}
