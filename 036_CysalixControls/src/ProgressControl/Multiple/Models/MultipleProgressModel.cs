/*
 * Exposes the aggregate state of a multi-progress display for data binding: a list of progress
 * items, the total and current positions, and a write-only Style that is turned into two boolean
 * flags. The position setters and Style raise PropertyChanged through FirePropertyChanged, and
 * Style announces both derived flags.
 */
using System.ComponentModel;

namespace Cysalix.Controls.ProgressControl.Multiple.Models
{
    public class MultipleProgressModel : INotifyPropertyChanged
    {
        /// <summary>
        /// A plain auto-property with no change notification, so replacing the list is not
        /// announced; changes inside the BindingList are reported by the list itself.
        /// </summary>
        public BindingList<ProgressItemModel> Items { get; set; }

        /// <summary>
        /// Write-only, because the style is kept only as the two flags. Example: ProgressBar gives
        /// IsProgressBar true and IsMarqueeBar false, and None clears both; any other value leaves
        /// the flags unchanged but still raises both notifications.
        /// </summary>
        public ProgressStyle Style
        {
            set
            {
                if (value == ProgressStyle.ProgressBar)
                {
                    _isProgressBar = true;
                    _isMarqueeBar = false;
                }
                if (value == ProgressStyle.Marquee)
                {
                    _isMarqueeBar = true;
                    _isProgressBar = false;
                }
                if (value == ProgressStyle.None)
                {
                    _isProgressBar = false;
                    _isMarqueeBar = false;
                }
                FirePropertyChanged("IsProgressBar");
                FirePropertyChanged("IsMarqueeBar");
            }

        }

        private bool _isProgressBar;
        private bool _isMarqueeBar;

        public bool IsProgressBar { get { return _isProgressBar; } }
        public bool IsMarqueeBar { get { return _isMarqueeBar; } }

        private int _totalPositions;
        private int _currentPosition;


        public int TotalPositions
        {
            get { return _totalPositions; }
            set
            {
                _totalPositions = value;
                FirePropertyChanged("TotalPositions");
            }
        }

        public int CurrentPosition
        {
            get { return _currentPosition; }
            set
            {
                _currentPosition = value;
                FirePropertyChanged("CurrentPosition");
            }
        }


        public event PropertyChangedEventHandler PropertyChanged;

        protected internal void FirePropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
