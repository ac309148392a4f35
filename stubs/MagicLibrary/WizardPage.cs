// Stand-in for Crownwood Magic's WizardPage (Crownwood.Magic.Controls): one page of a WizardControl,
// a tab page of its hidden tab control, with the title and subtitle its header shows.
using System.Windows.Forms;

namespace Crownwood.Magic.Controls
{
    public class WizardPage : TabPage
    {
        private string title = string.Empty;
        private string subTitle = string.Empty;
        private bool fullPage;

        /// <summary>The caption of the page (its tab text).</summary>
        public string CaptionTitle
        {
            get { return Text; }
            set { Text = value; }
        }

        public string Title
        {
            get { return title; }
            set { title = value ?? string.Empty; RefreshHeader(); }
        }

        public string SubTitle
        {
            get { return subTitle; }
            set { subTitle = value ?? string.Empty; RefreshHeader(); }
        }

        /// <summary>A full page hides the wizard's header while it is shown.</summary>
        public bool FullPage
        {
            get { return fullPage; }
            set { fullPage = value; RefreshHeader(); }
        }

        /// <summary>Whether this is the wizard's current page; setting true shows it.</summary>
        public bool Selected
        {
            get { var tabs = Parent as TabControl; return tabs != null && tabs.SelectedTab == this; }
            set { var tabs = Parent as TabControl; if (value && tabs != null) tabs.SelectedTab = this; }
        }

        private void RefreshHeader()
        {
            var wizard = Parent == null ? null : Parent.Parent as WizardControl;
            if (wizard != null && Selected) wizard.ShowHeaderOf(this);
        }
    }
}
