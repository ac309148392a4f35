/*
 * Computes the share of total capacity left as (1 − Age/UL) × 100, where Age is whatever quantity
 * the caller passes as the condition and UL is the total; its gradient is zero throughout. Every
 * lookup writes into one shared state object that is returned to the caller, so a later lookup
 * changes what an earlier reference reports. UL must be set from its -1 sentinel before any result
 * is read, or the calculation throws. Editing operations and condition properties throw
 * NotSupportedException.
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
    public class UnitsofProduction : IValuationPattern
    {
		 #region Fields

        /// <summary>
        /// Initial value of UL and of the state's Age. calcConsumption throws while UL still equals
        /// it.
        /// </summary>
        private const double NotInitUL = -1;
        /// <summary>
        /// Written as 00, the value is zero, and the state reports it as its gradient.
        /// </summary>
        private const double _consumptionGradient = 00;
        /// <summary>
        /// The one state object, reused by every lookup.
        /// </summary>
        readonly UnitsofProductionPatternState _universalAgeState;
        private readonly IValuationPatternState[] _stateList;

        #endregion

        #region Properties

        /// <summary>
        /// Total against which the condition is measured. 0 makes every result 0.
        /// </summary>
        public double UL { get; set; }

        #endregion
        #region ctor

        public UnitsofProduction()
        {
            UL = NotInitUL;
            _universalAgeState = new UnitsofProductionPatternState(this);
            _stateList = new IValuationPatternState[] { _universalAgeState };

        }

        #endregion

        #region Methods

        /// <summary>
        /// Overwrites Age on the single shared state and returns that state.
        /// </summary>
        private UnitsofProductionPatternState GetState(double value)
        {
            _universalAgeState.Age = value;
            return _universalAgeState;
        }

		/// <summary>
		/// Returns 0 for any condition, null included, without touching the shared state.
		/// </summary>
		public double ConsumptionGradient(double? condition)
        {
            return 0;
        }

        #region IValuationPattern Members

        public string PatternCode
        {
            get { return "Units of Production"; }
            set { throw new NotSupportedException(); }
        }

        public string Description
        {

            get { return "bralaTro Units of Production, uses UL and SPI (as units) as drivers."; }
            set { throw new NotSupportedException(); }
        }

        public IEnumerable<IValuationPatternState> States { get { return _stateList; } }

        IValuationPatternState IValuationPattern.this[string condition]
        {
            get { return GetState(condition.ConvertToDouble()); }
        }

        IValuationPatternState IValuationPattern.this[int conditionScore]
        {
            // The score is used directly as the quantity.
            get { return GetState(conditionScore); }
        }

        /// <summary>
        /// Casting a null condition throws InvalidOperationException instead of returning null.
        /// Otherwise every rule gives the same invariantly formatted value; for example, UL 1000
        /// with condition 250 gives "75".
        /// </summary>
        string IValuationPattern.this[double? condition, PatternRules rule]
        {
            get
            {
                var patternState = GetState((double)condition);
                return patternState[rule].ToString(CultureInfo.InvariantCulture);
            }
        }

        #endregion

        /// <summary>
        /// The pattern has a single fixed state, so adding, deleting and reordering are refused.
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
        #region Nested type: UnitsofProductionPatternState

        private class UnitsofProductionPatternState : IValuationPatternState
        {
            #region Fields

            private readonly UnitsofProduction _UnitsofProductionPattern;

            #endregion
            #region ctor

            /// <summary>
            /// Age starts at the sentinel until GetState assigns it.
            /// </summary>
            public UnitsofProductionPatternState(UnitsofProduction _UnitsofProductionPattern)
            {
                this._UnitsofProductionPattern = _UnitsofProductionPattern;
                Age = NotInitUL;
            }

            #endregion

            #region Properties

            public double Age { get; set; }

            #endregion

            #region Methods

            /// <summary>
            /// UL is read from the pattern at call time. A UL of 0, or a quantity at or beyond UL,
            /// gives 0. Nothing clamps the upper end, so a negative condition gives more than 100;
            /// for example, -100 against UL 1000 gives 110.
            /// </summary>
            private double calcConsumption()
            {
                var UL = _UnitsofProductionPattern.UL;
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
                get { return _UnitsofProductionPattern; }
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
            /// The rule is ignored; RULResult and WDVResult return the same value.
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
            /// With one state, both links return this state.
            /// </summary>
            public IValuationPatternState PreviousState { get { return this; } }

            public IValuationPatternState NextState { get { return this; } }


            #endregion
        }

        #endregion
    }
}
