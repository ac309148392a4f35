/*
 * Holds the state of one named entry in a multi-progress display: status, message, progress style,
 * total positions and current position. The name is fixed at construction. Every other property
 * has its own change event, raised after each set with a PropertyChangedEventArgs, even when the
 * new value equals the old one. Listeners subscribe only to the events they care about instead of
 * a single PropertyChanged.
 */
using System.Windows.Forms;

namespace Cysalix.Controls.ProgressControl.Multiple.DomainModels
{
    public class MultipleProgressDomainModel
    {
        /// <summary>
        /// Set only in the constructor; Name has no setter.
        /// </summary>
        private string _name;

        public string Name
        {
            get { return _name; }
        }
        private ItemStatus _status;
        private string _message;
        private ProgressStyle _style;
        private int _totalPositions;
        private int _currentPosition;

        public MultipleProgressDomainModel(string name)
        {
            _name = name;
        }

        public ItemStatus Status
        {
            get { return _status; }
            set
            {
                _status = value;
                // The null check skips raising the event when nothing has subscribed; each setter
                // below follows the same pattern.
                if (StatusChanged != null)
                    StatusChanged(this, new System.ComponentModel.PropertyChangedEventArgs("Status"));
            }
        }

        public string Message
        {
            get { return _message; }
            set
            {
                _message = value;
                if (MessageChanged != null)
                    MessageChanged(this, new System.ComponentModel.PropertyChangedEventArgs("Message"));
            }
        }

        public ProgressStyle Style
        {
            get { return _style; }
            set
            {
                _style = value;
                if (StyleChanged != null)
                    StyleChanged(this, new System.ComponentModel.PropertyChangedEventArgs("Style"));
            }
        }

        public int TotalPositions
        {
            get { return _totalPositions; }
            set
            {
                _totalPositions = value;
                if (TotalPositionsChanged != null)
                    TotalPositionsChanged(this, new System.ComponentModel.PropertyChangedEventArgs("TotalPosition"));
            }
        }

        /// <summary>
        /// There is no range check, so CurrentPosition may be set above TotalPositions or below
        /// zero.
        /// </summary>
        public int CurrentPosition
        {
            get { return _currentPosition; }
            set
            {
                _currentPosition = value;
                if (CurrentPositionChanged != null)
                    CurrentPositionChanged(this, new System.ComponentModel.PropertyChangedEventArgs("CurrentPosition"));
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler StatusChanged;

        public event System.ComponentModel.PropertyChangedEventHandler MessageChanged;

        public event System.ComponentModel.PropertyChangedEventHandler StyleChanged;

        public event System.ComponentModel.PropertyChangedEventHandler TotalPositionsChanged;

        public event System.ComponentModel.PropertyChangedEventHandler CurrentPositionChanged;
    }
}
