/*
 * Holds one row of a multi-step progress display (a name, a status and a message) and raises
 * PropertyChanged whenever any of them is set, so bound views refresh. IconBitmap is computed from
 * Status, so changing Status also announces IconBitmap.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Cysalix.Controls.Properties;

namespace Cysalix.Controls.ProgressControl.Multiple.Models
{
    public class ProgressItemModel:INotifyPropertyChanged
    {
        private string _name;
        public string Name
        {
            get { return _name; }
            set {
                // Setters raise the event even when the new value equals the old one.
                _name = value;
                FirePropertyChanged("Name");
            }
        }

        private ItemStatus _status;
        public ItemStatus Status
        {
            get { return _status; }
            set
            {
                _status = value;
                FirePropertyChanged("Status");
                // IconBitmap has no backing field, so this notification is the only way bindings
                // learn that the derived image changed.
                FirePropertyChanged("IconBitmap");
            }
        }

        private string _message;
        public string Message
        {
            get { return _message; }
            set
            {
                _message = value;
                FirePropertyChanged("Message");
            }
        }

        public Bitmap IconBitmap
        {
            get
            {
                // InProgress, Success and Failed map to resource images. Any other status returns
                // null, which means no icon.
                if (Status == ItemStatus.InProgress) return Resources.Progress;
                else if (Status == ItemStatus.Success) return Resources.Success;
                else if (Status == ItemStatus.Failed) return Resources.CriticalError;
                return null;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected internal void FirePropertyChanged(string propertyName)
        {
            // Names passed in must match property names exactly for bindings to react.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
