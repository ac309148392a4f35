/*
 * Mirrors the per-control settings of the Windows Forms HelpProvider: help string, show-help flag,
 * keyword and navigator, each with a getter and setter that take the control, plus a shared help
 * namespace.
 */
using System;
using System.Windows.Forms;

namespace Cysalix.Controls.Utilities.HelpProviderExtension
{
    public interface IHelpProvider
    {
      
          string GetHelpString(Control childControl);
          bool GetShowHelp(Control childControl);
          string GetHelpKeyword(Control childControl);
          HelpNavigator GetHelpNavigator(Control childControl);
          void SetHelpString(Control ctl, string helpString);
          void SetShowHelp(Control ctl, bool value);
          void SetHelpKeyword(Control ctl, string keyword);
          void SetHelpNavigator(Control ctl, HelpNavigator navigator);
            String HelpNamespace { get; set; }
    }
}
