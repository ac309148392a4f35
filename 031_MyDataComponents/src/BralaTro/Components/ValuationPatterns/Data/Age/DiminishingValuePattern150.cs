/*
 * Models an age-based pattern whose single state reports the percentage of useful life remaining,
 * (1 − Age/UL) × 100, and whose gradient is a fixed 1.5. UL must be set on the pattern before any
 * result is read; until then it holds the -1 sentinel and every calculation throws. Each indexer
 * lookup parses the condition as an age, writes it into the one shared state object and returns
 * that same object, so a reference kept from an earlier lookup reflects the latest one. Editing
 * operations, the name setters and the state's condition properties throw NotSupportedException.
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
    public class DiminishingValuePattern150 : IValuationPattern
    {
        #region Fields

        /// <summary>
        /// Sentinel for an unset useful life. Both UL and the state's Age start at this value, and
        /// calcConsumption throws while UL still equals it.
        /// </summary>
        private const double NotInitUL = -1;
        private const double _consumptionGradient = 1.5;
        /// <summary>
        /// The only state object. It is reused for every lookup rather than created per age.
        /// </summary>
        readonly DiminishingValuePatternState _universalAgeState;
        /// <summary>
        /// One-element array exposed through States, holding the same object as _universalAgeState.
        /// </summary>
        private readonly IValuationPatternState[] _stateList;

        #endregion

        #region Properties

        /// <summary>
        /// Useful life, in the same units as the ages passed to the indexers. A value of 0 makes
        /// every result 0.
        /// </summary>
        public double UL { get; set; }

        #endregion
        #region ctor

        public DiminishingValuePattern150()
        {
            UL = NotInitUL;
            _universalAgeState = new DiminishingValuePatternState(this);
            _stateList = new IValuationPatternState[] { _universalAgeState };

        }

        #endregion

        #region Methods

        /// <summary>
        /// Parses with the current culture, so a non-numeric string makes double.Parse throw
        /// FormatException. It overwrites the shared state's Age, so the returned object changes
        /// whenever a later lookup runs.
        /// </summary>
        private DiminishingValuePatternState getState(string value)
        {
            var age = double.Parse(value);
            _universalAgeState.Age = age;
            return _universalAgeState;
        }

        /// <summary>
        /// Returns 0 for a null condition and 1.5 for any value, whatever the age or UL.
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
            get { return "Age Based (Diminishing Value method 150)"; }
            set { throw new NotSupportedException(); }
        }

        public string Description
        {

            get { return "bralaTro age based diminishing value depreciation at 150% / Usefull Life."; }
            set { throw new NotSupportedException(); }
        }

        public IEnumerable<IValuationPatternState> States { get { return _stateList; } }

        IValuationPatternState IValuationPattern.this[string condition]
        {
            get { return getState(condition); }
        }

        IValuationPatternState IValuationPattern.this[int conditionScore]
        {
            get { return getState(conditionScore.ToString(CultureInfo.InvariantCulture)); }
        }

        /// <summary>
        /// A null condition returns null. Otherwise the number goes through ToString and back
        /// through double.Parse, both using the current culture, so the decimal separator
        /// round-trips. The result is formatted invariantly; for example, UL 10 with condition 4
        /// gives "60".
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
        /// The pattern has exactly one fixed state, so adding, deleting or reordering states is
        /// refused.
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

            private readonly DiminishingValuePattern150 _DiminishingValuePattern150;

            #endregion
            #region ctor

            /// <summary>
            /// Age starts at the -1 sentinel until the pattern's getState sets it.
            /// </summary>
            public DiminishingValuePatternState(DiminishingValuePattern150 _DiminishingValuePattern150)
            {
                this._DiminishingValuePattern150 = _DiminishingValuePattern150;
                Age = NotInitUL;
            }

            #endregion

            #region Properties

            public double Age { get; set; }

            #endregion

            #region Methods

            /// <summary>
            /// Reads UL from the owning pattern at call time, so changing UL after a lookup changes
            /// later results. A UL of 0, or an age at or past UL, gives 0 rather than a division by
            /// zero or a negative value. For example, UL 10 with Age 4 gives (1 − 0.4) × 100 = 60,
            /// and Age 12 gives 0. The 1.5 gradient takes no part in this result.
            /// </summary>
            private double calcConsumption()
            {
                var UL = _DiminishingValuePattern150.UL;
                if (UL == NotInitUL)
                    throw new Exception("Useful life has not been initialized.");

                if (UL == 0 || Age >= UL)
                    return 0;
                return (1 - (Age / UL)) * 100;

            }

            #endregion
            #region IValuationPatternState Members

            public IValuationPattern ValuationPattern
            {
                get { return _DiminishingValuePattern150; }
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
            /// Every rule gives the same value, and RULResult and WDVResult below return it too.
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
            public double ConsumptionGradient { get { return _consumptionGradient; } }

            /// <summary>
            /// With only one state, both neighbours are the state itself.
            /// </summary>
            public IValuationPatternState PreviousState { get { return this; } }

            public IValuationPatternState NextState { get { return this; } }

            #endregion
        }

        #endregion
    }
}
