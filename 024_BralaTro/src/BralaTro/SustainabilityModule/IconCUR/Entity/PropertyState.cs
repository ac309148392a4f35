/*
 * Holds a named set of condition, utilization and reward scores plus an action text, and raises
 * PropertyChanged on each write so bound views and wrapping states can react. Subclasses may
 * override the virtual members to derive values from another state and call NotifyPropertyChanged
 * to relay changes.
 */
using System.ComponentModel;

namespace MyData.SustainabilityModule.IconCUR.Entity
{
    public class PropertyState : INotifyPropertyChanged
    {
        private double _conditionScore;
        private double _utilizationScore;
        private double _rewardScore;
        /// <summary>
        /// Set only by the constructors.
        /// </summary>
        private readonly string _name;
        private string _action;

        /// <summary>
        /// Leaves the name null and all scores at 0.
        /// </summary>
        public PropertyState()
        {
        }

        /// <summary>
        /// Uses the default name Property Status.
        /// </summary>
        public PropertyState(double conditionScore, double utilizationScore, double rewardScore)
            : this("Property Status", conditionScore, utilizationScore, rewardScore)
        {
            
        }

        public PropertyState(string name, double conditionScore, double utilizationScore, double rewardScore)
        {
            _name = name;
            _conditionScore = conditionScore;
            _utilizationScore = utilizationScore;
            _rewardScore = rewardScore;
        }

        public virtual string Name
        {
            get { return _name; }
        }

        public virtual double ConditionScore
        {
            get { return _conditionScore; }
            set
            {
                // The event fires on every assignment, even when the value is unchanged.
                _conditionScore = value;
                NotifyPropertyChanged("ConditionScore");
            }
        }

        public virtual double UtilizationScore
        {
            get { return _utilizationScore; }
            set
            {
                _utilizationScore = value;
                NotifyPropertyChanged("UtilizationScore");
            }
        }

        public virtual double RewardScore
        {
            get { return _rewardScore; }
            set
            {
                _rewardScore = value;
                NotifyPropertyChanged("RewardScore");
            }
        }

        /// <summary>
        /// In the base class the action is a plain stored value with no derivation.
        /// </summary>
        public virtual string Action
        {
            get { return _action; }
            set
            {
                _action = value;
                NotifyPropertyChanged("Action");
            }
        }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        protected void NotifyPropertyChanged(string info)
        {
            // Checks for subscribers first, since invoking an event with none attached would
            // throw.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
    }
}
