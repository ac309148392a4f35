/*
 * Pairs a property's current scores with two derived views, a trending decision and a next action.
 * It turns a comparison of their actions into a recommendation sentence.
 */
namespace MyData.SustainabilityModule.IconCUR.Entity
{
    public class Decision
    {
        private PropertyState _currentPropertyState;
        private PropertyState _nextAction;
        private PropertyState _trendingDecision;

        public Decision(PropertyState currentPropertyState)
        {
            CurrentState = currentPropertyState;
        }

        public PropertyState CurrentState
        {
            get { return _currentPropertyState; }
            set
            {
                // Replacing the state builds new wrappers around it, so both views read the new
                // state's scores.
                _nextAction = new NextAction(value);
                _trendingDecision = new TrendingDecision(value);
                _currentPropertyState = value;
            }
        }

        public PropertyState TrendingDecision
        {
            get { return _trendingDecision; }
        }

        public PropertyState NextAction
        {
            get { return _nextAction; }
        }

        public string Recommendation
        {
            get
            {
                // Equal actions mean no change is recommended; otherwise a reward above 2.5
                // decides between worthwhile and marginal. Example: scores 2, 4, 3 give
                // renovate/preserve versus repair, and reward 3 is worthy.
                string first = TrendingDecision.Action == NextAction.Action ? "is not recommended at the present time" : (CurrentState.RewardScore > 2.5 ? "is recommended and worthy of further investigation" : "is recommended but may not be worthwhile at the present time");
                return "iconCUR that change "+ first;
            }
        }
    }
}
