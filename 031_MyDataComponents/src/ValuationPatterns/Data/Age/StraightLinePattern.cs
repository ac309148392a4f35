/*
 * Models age-based straight-line depreciation as an IValuationPattern with one fixed state. The
 * pattern holds the useful life (UL) and a single StraightLinePatternState. Every lookup by
 * condition text, score or value writes that number into the state's Age and returns the same
 * object, so states fetched one after another share one Age and the last write wins. Results come
 * from calcConsumption, which needs UL set first. The editing members throw NotSupportedException
 * because the state list never changes.
 */
using System.Collections.Generic;
using MyData.Util;
using System.Globalization;
using MyData.Components.ValuationPatterns.Data.Interfaces;
using MyData.Components.ValuationPatterns.Data.Constants;

namespace MyData.Components.ValuationPatterns.Data.Age
{
    public class StraightLinePattern : IValuationPattern
    {
        public double UL { get; set; }

        // init with -1, indicate no usefull life provided
        private const double NotInitUL = -1;

        /// <summary>
        /// This gradient is shared by the state and the pattern; the pattern returns it for any
        /// non-null condition.
        /// </summary>
        const double _consumptionGradient = 1;

        /// <summary>
        /// UL starts at the -1 sentinel, so results throw until a caller sets it.
        /// </summary>
        public StraightLinePattern()
        {
            UL = NotInitUL;
            _universalAgeState = new StraightLinePatternState(this);
            _stateList = new IValuationPatternState[]
                {
                    _universalAgeState
                };
        }

        readonly StraightLinePatternState _universalAgeState;
        private readonly IValuationPatternState[] _stateList;

        /// <summary>
        /// This is the only state, and it reads UL from the owning pattern on each call, so
        /// changing UL later changes the results of a state already handed out.
        /// </summary>
        class StraightLinePatternState : IValuationPatternState
        {
            readonly StraightLinePattern straightLinePattern;

            public StraightLinePatternState(StraightLinePattern straightLinePattern)
            {
                this.straightLinePattern = straightLinePattern;

                Age = NotInitUL;    // init Age.
            }

            public IValuationPattern ValuationPattern
            {
                get { return straightLinePattern; }
            }

            public double Age { get; set; }

            public int ConditionScore
            {
                get { throw new System.NotSupportedException(); }
                set { throw new System.NotSupportedException(); }
            }

            public string Condition
            {
                get { throw new System.NotSupportedException(); }
                set { throw new System.NotSupportedException(); }
            }

            /// <summary>
            /// The rule is ignored: each rule, RULResult and WDVResult all give the same
            /// calcConsumption value.
            /// </summary>
            public double this[PatternRules rule]
            {
                get { return calcConsumption(); }
            }

            public double RULResult
            {
                get { return calcConsumption(); }
                set { throw new System.NotSupportedException(); }
            }

            public double WDVResult
            {
                get { return calcConsumption(); }
                set { throw new System.NotSupportedException(); }
            }

            public double ConsumptionGradient
            {
                get { return _consumptionGradient; }
            }

            /// <summary>
            /// Previous and next both point back to this state, as the pattern has only one.
            /// </summary>
            public IValuationPatternState PreviousState
            {
                get { return this; }
            }

            public IValuationPatternState NextState
            {
                get { return this; }
            }

            /// <summary>
            /// Returns the remaining share of useful life as a percentage: with UL 20 and Age 5 it
            /// gives (1 - 5/20) * 100 = 75, and at Age 20 or more, or with UL 0, it gives 0.
            /// </summary>
            private double calcConsumption()
            {
                // check if usefull life has been initialized.
                if (straightLinePattern.UL == NotInitUL)
                {
                    throw new System.Exception("Useful life has not been initialized.");
                }

                // UL equals 0, or age reaches to UL, return.
                if (straightLinePattern.UL == 0 || this.Age >= straightLinePattern.UL)
                {
                    return 0;
                }

                return (1 - this.Age / straightLinePattern.UL) * 100;   // % consumption
            }
        }

        public double ConsumptionGradient(double? condition)
        {
            if (condition == null) return 0;        // not consumption
            return _consumptionGradient;            // all the same
        }

        public string PatternCode
        {
            get { return "Age Based (Straight line method)"; }
            set { throw new System.NotSupportedException(); }
        }

        public string Description
        {
            get { return "myData age based straight line depreciation."; }
            set { throw new System.NotSupportedException(); }
        }

        public IEnumerable<IValuationPatternState> States
        {
            get { return _stateList; }
        }

        /// <summary>
        /// The condition text goes to MDUtilities.ConvertToDouble, and the result is used as the
        /// age.
        /// </summary>
        IValuationPatternState IValuationPattern.this[string condition]
        {
            get { return getState(MDUtilities.ConvertToDouble(condition)); }
        }

        IValuationPatternState IValuationPattern.this[int conditionScore]
        {
            get { return getState(conditionScore); }
        }

        /// <summary>
        /// A null condition yields null; otherwise the value is formatted with the invariant
        /// culture, so the decimal point is always a dot.
        /// </summary>
        string IValuationPattern.this[double? condition, PatternRules rule]
        {
            get
            {
                if (condition == null) return null;
                var state = getState(condition.Value);
                return state[rule].ToString(CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Mutates the shared state instead of creating one, so callers holding an earlier state
        /// see its Age change.
        /// </summary>
        StraightLinePatternState getState(double value)
        {
            _universalAgeState.Age = value;
            return _universalAgeState;
        }

        public IValuationPatternState AddState()
        {
            throw new System.NotSupportedException();
        }

        public void DeleteState(IValuationPatternState state)
        {
            throw new System.NotSupportedException();
        }

        public void DecreasePatternStateSeverity(IValuationPatternState state)
        {
            throw new System.NotSupportedException();
        }

        public void IncreasePatternStateSeverity(IValuationPatternState state)
        {
            throw new System.NotSupportedException();
        }
    }
}
