/*
 * Derives a trending view from another property state by mapping each score to 5 if it is at least
 * 2.5, and to 0 otherwise. It then picks an action from condition and utilization. Change
 * notifications of the wrapped state are relayed under the same name.
 */
namespace MyData.SustainabilityModule.IconCUR.Entity
{
    internal class TrendingDecision : PropertyState
    {
        private readonly PropertyState _currentState;

        public TrendingDecision(PropertyState currentState)
        {
            _currentState = currentState;
            _currentState.PropertyChanged += CurrentStatePropertyChanged;
        }

        void CurrentStatePropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged(e.PropertyName);
        }

        public override string Name
        {
            get { return "Trending Decision"; }
        }

        public override double ConditionScore
        {
            // For example, 2.5 maps to 5 and 2.49 maps to 0.
            get { return _currentState.ConditionScore >= 2.5 ? 5.0 : 0.0; }
            set { }
        }

        public override double UtilizationScore
        {
            get { return _currentState.UtilizationScore >= 2.5 ? 5.0 : 0.0; }
            set { }
        }

        public override double RewardScore
        {
            get { return _currentState.RewardScore >= 2.5 ? 5.0 : 0.0; }
            set { }
        }

        public override string Action
        {
            get
            {
                // Only four outcomes exist, and both scores at 0 fall through to
                // reconstruct/dispose. Condition 5 with utilization 0 gives reuse/adapt.
                if (ConditionScore == 5.0 && UtilizationScore == 5.0) return "retain/extend";
                if (ConditionScore == 5.0 && UtilizationScore == 0.0) return "reuse/adapt";
                if (ConditionScore == 0.0 && UtilizationScore == 5.0) return "renovate/preserve";

                return "reconstruct/dispose";
            }
        }
    }
}
