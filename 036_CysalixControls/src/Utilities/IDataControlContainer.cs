using System;
using System.Windows.Forms;

namespace Cysalix.Controls.Utilities 
{
    /// <summary>
    /// Lets a container supply a readable name for any control it holds.
    /// </summary>
    public interface IDataControlContainer
    {
        /// <summary>
        /// Returns the label of the control (if available); otherwise, returns the control name
        /// </summary>
        String GetControlLabel(Control control);
    }
}
