/*
 * Computes an age-based remaining-value percentage that falls steeply early in life and flattens
 * later. It uses six equal bands of life used, each with its own slope, and adds fixed drops at
 * the band edges. One shared state object holds the age; the gradient query and the indexers write
 * the condition into it, then read the slope or the clamped result back, so lookups overwrite one
 * another. UL starts at -1 and must be set before results are read, or calcConsumption throws.
 * Editing operations and the state's condition properties throw NotSupportedException.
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
    public class ShortLifeMePattern : IValuationPattern
    {
        #region Fields

        private const double NotInitUL = -1;
        /// <summary>
        /// One sixth of 100, the width of each band. Its multiples, written out as 33.33, 50 and
        /// 66.67 in places, are the band edges.
        /// </summary>
        private const double Range = 100.0 / 6.0;
        readonly ShortLifeMePatternState _universalAgeState;
        private readonly IValuationPatternState[] _stateList;

        #endregion

        #region Properties

        public double UL { get; set; }

        #endregion
        #region ctor

        public ShortLifeMePattern()
        {
            UL = NotInitUL;
            _universalAgeState = new ShortLifeMePatternState(this);
            _stateList = new IValuationPatternState[] { _universalAgeState };

        }

        #endregion

        #region Methods

        /// <summary>
        /// Writes the numeric age straight into the shared state, so no parsing or culture is
        /// involved.
        /// </summary>
        private ShortLifeMePatternState getState(double value)
        {
            _universalAgeState.Age = value;
            return _universalAgeState;
        }

        /// <summary>
        /// A null condition gives 0 and leaves the state alone. Otherwise it returns the slope of
        /// the band the age falls in, which also changes the shared Age.
        /// </summary>
        public double ConsumptionGradient(double? condition)
        {
            if (!condition.HasValue)
                return 0;
            var patternState = getState(condition.Value);
            return patternState.ConsumptionGradient;
        }

        #region IValuationPattern Members

        public string PatternCode
        {
            get { return "Age Based (Short Life method)"; }
            set { throw new NotSupportedException(); }
        }

        public string Description
        {

            get { return "bralaTro age based short life pattern."; }
            set { throw new NotSupportedException(); }
        }

        public IEnumerable<IValuationPatternState> States { get { return _stateList; } }

        IValuationPatternState IValuationPattern.this[string condition]
        {
            get { return getState(condition.ConvertToDouble()); }
        }

        IValuationPatternState IValuationPattern.this[int conditionScore]
        {
            // The score itself becomes the age.
            get { return getState(conditionScore); }
        }

        /// <summary>
        /// Null in gives null out. Otherwise the rule does not affect the value, which is the
        /// clamped remaining percentage formatted invariantly.
        /// </summary>
        string IValuationPattern.this[double? condition, PatternRules rule]
        {
            get
            {
                if (!condition.HasValue) return null;
                var patternState = getState(condition.Value);
                return patternState[rule].ToString(CultureInfo.InvariantCulture);
            }
            
        }

        #endregion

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
        #region Nested type: ShortLifeMePatternState

        class ShortLifeMePatternState : IValuationPatternState
        {
            #region Fields

            private readonly ShortLifeMePattern _ShortLifeMePattern;

            #endregion
            #region ctor

            public ShortLifeMePatternState(ShortLifeMePattern _ShortLifeMePattern)
            {
                this._ShortLifeMePattern = _ShortLifeMePattern;
                Age = NotInitUL;
            }

            #endregion

            #region Properties

            public double Age { get; set; }

            #endregion

            #region Methods

            /// <summary>
            /// UL is read on each call; a UL of 0, or an age at or beyond it, gives 0.
            /// </summary>
            private double calcConsumption()
            {
                var UL = _ShortLifeMePattern.UL;
                if (UL == NotInitUL)
                    throw new Exception("Useful life has not been initialized.");

                if (UL == 0 || Age >= UL)
                    return 0;

            	// Life used, as a percentage of UL.
            	var lifeUsed = Age/UL*100;
				// How far lifeUsed lies past the start of its band. For example, 41.67 − 33.33 =
				// 8.33, and anything below 16.67 is kept whole.
				var modLifeUsed = lifeUsed - (lifeUsed >= 5 * Range ? 5 * Range
					: lifeUsed >= 100.0 * 2.0 / 3.0 ? 100.0 * 2.0 / 3.0
					: lifeUsed >= 50 ? 50
					: lifeUsed >= 100.0 / 3.0 ? 100.0 / 3.0
					: lifeUsed >= Range ? Range : 0);
				// Each boundary passed adds a fixed drop equal to the previous band's slope times
				// 16.67: 2.7 → 45, 1.2 → 20, 0.9 → 15, 0.6 → 10, 0.3 → 5. This keeps the curve
				// continuous. For example, an age at 16% of life gives 100 − 16 × 2.7 = 56.8, and
				// at 16.67% the result is 55 either way.
				var consumption = 0d;
				if (lifeUsed >= Range)
					consumption += 100.0 - 55.0;
				if (lifeUsed >= 100.0 / 3.0)
					consumption += 100.0 - 80.0;
				if (lifeUsed >= 50)
					consumption += 100.0 - 85.0;
				if (lifeUsed >= 100.0 * 2.0 / 3.0)
					consumption += 100.0 - 90.0;
				if (lifeUsed >= 5 * Range)
					consumption += 100.0 - 95.0;
				// Worked example: UL 12 with Age 5 gives lifeUsed 41.67, steps 45 + 20 = 65 and
				// slope 0.9, so the result is 100 − 65 − 8.33 × 0.9 = 27.5. In the last band the
				// steps total 95, and a slope of 0.3 over 16.67 removes the final 5 at UL.
				consumption = 100.0 - consumption - modLifeUsed * ConsumptionGradient;
				// A negative age makes lifeUsed negative, so 100 − lifeUsed × 2.7 exceeds 100 and
				// is capped here.
				if (consumption > 100)
					return 100;
				if (consumption < 0)
					return 0;
				return consumption;

            }

            #endregion
            #region IValuationPatternState Members

            public IValuationPattern ValuationPattern
            {
                get { return _ShortLifeMePattern; }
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
            /// <summary>
            /// Band edges are inclusive on the lower side. The division has no sentinel check, so
            /// an unset UL of -1 with a positive age gives a negative lifeUsed and the first slope.
            /// </summary>
            public double ConsumptionGradient
            {
                get {
                    // The last two bands share a slope of 0.30.
                    var lifeUsed = Age / _ShortLifeMePattern.UL * 100;
                    if (lifeUsed < Range)
                        return 2.6999999999999997;
                    if (lifeUsed < 100.0 / 3.0)
                        return 1.20;
                    if (lifeUsed < 50)
                        return 0.8999999999999999;
                    if (lifeUsed < 100.0 * 2.0 / 3.0)
                        return 0.60;
                    if (lifeUsed < 5 * Range)
                        return 0.30;
                    return 0.30;
                }
            }

            /// <summary>
            /// Only one state exists, so both navigation links return it.
            /// </summary>
            public IValuationPatternState PreviousState { get { return this; } }

            public IValuationPatternState NextState { get { return this; } }

            #endregion
        }

        #endregion
    }
}
