using System.ComponentModel;

namespace Cysalix.Controls.Toolkit
{
    /// <summary>
    /// Base of the objects that views bind to and validate: it tells bound controls when a
    /// property changes.
    /// </summary>
    public abstract class BaseViewDataWrapper : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void FirePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
