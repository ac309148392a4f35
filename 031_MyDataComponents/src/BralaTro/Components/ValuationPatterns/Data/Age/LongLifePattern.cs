/*
 * Computes an age-based remaining-value percentage along a piecewise-linear curve. The curve is
 * split into six equal bands of life used, each with its own slope, which starts shallow and
 * steepens with age. The pattern's ConsumptionGradient and its indexers all write the age into one
 * shared state object and then read the band slope or the clamped result from it, so a returned
 * state reflects the latest lookup. UL must be set first, because calcConsumption throws while it
 * is still -1, although the gradient lookup does not check it. Editing operations and the state's
 * condition properties throw NotSupportedException.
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
    public class LongLifePattern : IValuationPattern
    {
        #region Fields

        private const double NotInitUL = -1;
        /// <summary>
        /// Width of one band, in percent of life used: 16.67. The band edges are its multiples;
        /// 33.33, 50 and 66.67 are written out directly.
        /// </summary>
        private const double Range = 100.0 / 6.0;
        readonly LongLifePatternState _universalAgeState;
        private readonly IValuationPatternState[] _stateList;

        #endregion

        #region Properties

        public double UL { get; set; }

        #endregion
        #region ctor

        public LongLifePattern()
        {
            UL = NotInitUL;
            _universalAgeState = new LongLifePatternState(this);
            _stateList = new IValuationPatternState[] { _universalAgeState };

        }

        #endregion

        #region Methods

        /// <summary>
        /// Takes the age as a number, so no culture-dependent parsing happens here. It still
        /// overwrites the shared state's Age.
        /// </summary>
        private LongLifePatternState getState(double value)
        {
            _universalAgeState.Age = value;
            return _universalAgeState;
        }

        /// <summary>
        /// Sets the shared state's age to the condition and returns that band's slope. A null
        /// condition gives 0 without touching the state.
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
            get { return "Age Based (Long Life method)"; }
            set { throw new NotSupportedException(); }
        }

        public string Description
        {

            get { return "bralaTro age based long life pattern."; }
            set { throw new NotSupportedException(); }
        }

        public IEnumerable<IValuationPatternState> States { get { return _stateList; } }

        IValuationPatternState IValuationPattern.this[string condition]
        {
            get { return getState(condition.ConvertToDouble()); }
        }

        IValuationPatternState IValuationPattern.this[int conditionScore]
        {
            // The integer score is used directly as the age.
            get { return getState(conditionScore); }
        }

        /// <summary>
        /// A null condition returns null. Otherwise the rule is passed on, but every rule yields
        /// the same clamped value, formatted with the invariant culture.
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
        #region Nested type: LongLifePatternState

        class LongLifePatternState : IValuationPatternState
        {
            #region Fields

            private readonly LongLifePattern _LongLifePattern;

            #endregion
            #region ctor

            public LongLifePatternState(LongLifePattern _LongLifePattern)
            {
                this._LongLifePattern = _LongLifePattern;
                Age = NotInitUL;
            }

            #endregion

            #region Properties

            public double Age { get; set; }

            #endregion

            #region Methods

            /// <summary>
            /// Gives 0 for a UL of 0 or an age at or past UL; any other result is clamped to the
            /// 0–100 range.
            /// </summary>
            private double calcConsumption()
            {
                var UL = _LongLifePattern.UL;
                if (UL == NotInitUL)
                    throw new Exception("Useful life has not been initialized.");

                if (UL == 0 || Age >= UL)
                    return 0;

            	// Age as a percentage of useful life.
            	var lifeUsed = Age/UL*100;
				// Distance past the floor of the band that lifeUsed falls in. For example, 41.67
				// lies in the band starting at 33.33, which gives 8.33.
				var modLifeUsed = lifeUsed - (lifeUsed >= 5 * Range ? 5 * Range : lifeUsed >= 100.0 * 2.0 / 3.0 ? 100.0 * 2.0 / 3.0 : lifeUsed >= 50 ? 50 : lifeUsed >= 100.0 / 3.0 ? 100.0 / 3.0 : lifeUsed >= Range ? Range : 0);
                // Sums the fixed drop for every band boundary already passed. Each step equals the
                // previous band's slope times the band width (0.15 × 16.67 = 2.5, about 0.45 ×
                // 16.67 = 7.5, and so on), which keeps the curve continuous at the band edges. A
                // slope therefore cannot be changed without also changing its matching step.
                var consumption = 0d;
				if (lifeUsed >= Range)
					consumption += 5.0 / 2.0;
				if (lifeUsed >= 100.0 / 3.0)
					consumption += 15.0 / 2.0;
				if (lifeUsed >= 50)
					consumption += 20.0 / 2.0;
				if (lifeUsed >= 100.0 * 2.0 / 3.0)
					consumption += 45.0 / 2.0;
				if (lifeUsed >= 5 * Range)
					consumption += 55.0 / 2.0;
				// Worked example: UL 12 with Age 5 gives lifeUsed 41.67, steps 2.5 + 7.5 = 10 and
				// slope 0.60, so the result is 100 − 10 − 8.33 × 0.6 = 85. In the last band the
				// steps total 70, and a slope of about 1.8 over 16.67 removes the remaining 30,
				// reaching 0 as age reaches UL.
				consumption = 100.0 - consumption - modLifeUsed * ConsumptionGradient;
				// The upper clamp applies to a negative age: lifeUsed is then negative, no step
				// applies, and 100 − lifeUsed × 0.15 exceeds 100.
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
                get { return _LongLifePattern; }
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
            /// Returns the band slope for the current Age, with the lower edge of each band
            /// inclusive. It divides by UL without the sentinel check, so with UL still -1 and a
            /// positive age, lifeUsed is negative and 0.15 is returned.
            /// </summary>
            public double ConsumptionGradient
            {
                get {
                    var lifeUsed = Age/_LongLifePattern.UL*100;
                    if (lifeUsed < Range)
                        return 0.15;
                    if (lifeUsed < 100.0/3.0)
                        return 0.44999999999999996;
                    if (lifeUsed < 50)
                        return 0.60;
                    if (lifeUsed < 100.0*2.0/3.0)
                        return 1.3499999999999999;
                    if (lifeUsed < 5 * Range)
                        return 1.65;
                    return 1.7999999999999998;
                }
            }

            /// <summary>
            /// The single state is its own neighbour in both directions.
            /// </summary>
            public IValuationPatternState PreviousState { get { return this; } }

            public IValuationPatternState NextState { get { return this; } }

            #endregion
        }

        #endregion
    }
}
