using System;

namespace Cysalix.Controls.Toolkit
{
    /// <summary>
    /// Tells the window of an editor whether the save it asked for succeeded, so it closes only
    /// then.
    /// </summary>
    public class SaveEventArgs : EventArgs
    {
        public SaveEventArgs(bool saveSuccessfull)
        {
            SaveSuccessfull = saveSuccessfull;
        }

        public bool SaveSuccessfull { get; private set; }
    }
}
