/*
 * Derives a next-action view from another property state. Each score is rounded to 0, 2.5 or 5,
 * and one of nine actions is chosen from the rounded condition and utilization. The wrapped
 * state's change notifications are relayed under the same property name, so bindings re-read the
 * derived values.
 */
namespace MyData.SustainabilityModule.IconCUR.Entity
{
    internal class NextAction : PropertyState
    {
        private readonly PropertyState _currentState;

        public NextAction(PropertyState currentState)
        {
            _currentState = currentState;
            // Subscribes to the wrapped state, which then holds a reference to this object.
            _currentState.PropertyChanged += CurrentStatePropertyChanged;
        }

        void CurrentStatePropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged(e.PropertyName);
        }

        public override string Name
        {
            get { return "Next Action"; }
        }

        public override double ConditionScore
        {
            get {
                // Scores from 3.75 up become 5, from 1.25 up become 2.5, and anything lower
                // becomes 0; for example, 3.7 becomes 2.5.
                if (_currentState.ConditionScore >= 3.75) return 5.0;
                if (_currentState.ConditionScore >= 1.25) return 2.5;
                return 0.0;
            }
            // Writes are ignored; the value is always derived.
            set { }
        }

        public override double UtilizationScore
        {
            get
            {
                if (_currentState.UtilizationScore >= 3.75) return 5.0;
                if (_currentState.UtilizationScore >= 1.25) return 2.5;
                return 0.0;
            }
            set { }
        }

        public override double RewardScore
        {
            get
            {
                if (_currentState.RewardScore >= 3.75) return 5.0;
                if (_currentState.RewardScore >= 1.25) return 2.5;
                return 0.0;
            }
            set { }
        }

        public override string Action
        {
            get
            {
                // With rounded inputs, above 3 means 5 and above 1 means 2.5, so each of the nine
                // pairs picks one action. For example, utilization 5 with condition 2.5 gives
                // repair, and both at 0 give reconstruct/dispose.
                if(UtilizationScore > 3.0 && ConditionScore > 3.0) return "retain/extend";
                else if (UtilizationScore > 3.0 && ConditionScore > 1.0) return "repair";
                else if (UtilizationScore > 3.0) return "renovate/preserve";
                else if (UtilizationScore > 1.0 && ConditionScore > 3.0) return "refresh";
                else if (UtilizationScore > 1.0 && ConditionScore > 1.0) return "reconfigure";
                else if (UtilizationScore > 1.0) return "retrofit";
                else if (ConditionScore > 3.0) return "reuse/adapt";
                else if (ConditionScore > 1.0) return "recycle";

                return "reconstruct/dispose";
            }
        }
    }
}
