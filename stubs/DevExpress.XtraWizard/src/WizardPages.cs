// Stand-in for the pages of DevExpress.XtraWizard: BaseWizardPage (a panel that the wizard shows
// while it is selected, which says whether Back, Next and Cancel are allowed and validates itself
// before the wizard leaves it), WizardPage (an inner page with a description), WelcomeWizardPage
// and CompletionWizardPage, and the event data of page validation and page changes.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraWizard
{
    /// <summary>
    /// Each page finds its wizard through its Parent. Changing a page's Allow flags, its text or
    /// the texts behind HeaderText makes that wizard refresh its view; a page not yet in a wizard
    /// changes without any refresh. Validate raises PageValidating with Valid starting as true and
    /// hands back the error text the handlers set. HeaderText is the description, the introduction,
    /// or, for a completion page, the finish text followed by the proceed text on a new line when
    /// there is one. The page collection ignores a page it already holds and tells its wizard about
    /// insertions and removals.
    /// </summary>
    public enum Direction { Forward, Backward }

    public class WizardPageValidatingEventArgs : EventArgs
    {
        public WizardPageValidatingEventArgs(Direction direction) { Direction = direction; }
        public Direction Direction { get; private set; }
        public bool Valid { get; set; } = true;
        public string ErrorText { get; set; }
    }

    public delegate void WizardPageValidatingEventHandler(object sender, WizardPageValidatingEventArgs e);

    public class WizardPageChangingEventArgs : CancelEventArgs
    {
        public WizardPageChangingEventArgs(BaseWizardPage prevPage, BaseWizardPage page, Direction direction)
        {
            PrevPage = prevPage;
            Page = page;
            Direction = direction;
        }

        public BaseWizardPage PrevPage { get; private set; }
        /// <summary>The page to go to; a handler may point it at another page.</summary>
        public BaseWizardPage Page { get; set; }
        public Direction Direction { get; private set; }
    }

    public delegate void WizardPageChangingEventHandler(object sender, WizardPageChangingEventArgs e);

    public class WizardButtonClickEventArgs : EventArgs
    {
        public WizardButtonClickEventArgs(BaseWizardPage page) { Page = page; }
        public BaseWizardPage Page { get; private set; }
    }

    public delegate void WizardButtonClickEventHandler(object sender, WizardButtonClickEventArgs e);

    public class WizardCommandButtonClickEventArgs : WizardButtonClickEventArgs
    {
        public WizardCommandButtonClickEventArgs(BaseWizardPage page) : base(page) { }
        /// <summary>Set to keep the wizard on its page.</summary>
        public bool Handled { get; set; }
    }

    public delegate void WizardCommandButtonClickEventHandler(object sender, WizardCommandButtonClickEventArgs e);

    [ToolboxItem(false), DesignTimeVisible(false)]
    public abstract class BaseWizardPage : Panel
    {
        private bool allowBack = true, allowNext = true, allowCancel = true;

        public event WizardPageValidatingEventHandler PageValidating;

        internal WizardControl Owner { get { return Parent as WizardControl; } }

        public bool AllowBack { get { return allowBack; } set { allowBack = value; Changed(); } }
        public bool AllowNext { get { return allowNext; } set { allowNext = value; Changed(); } }
        public bool AllowCancel { get { return allowCancel; } set { allowCancel = value; Changed(); } }

        /// <summary>The text under the page title in the wizard's header.</summary>
        internal abstract string HeaderText { get; }

        protected void Changed()
        {
            if (Owner != null) Owner.UpdateView();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Changed();
        }

        internal bool Validate(Direction direction, out string errorText)
        {
            var e = new WizardPageValidatingEventArgs(direction);
            var handler = PageValidating;
            if (handler != null) handler(this, e);
            errorText = e.ErrorText;
            return e.Valid;
        }
    }

    public class WizardPage : BaseWizardPage
    {
        private string descriptionText;

        public string DescriptionText
        {
            get { return descriptionText; }
            set { descriptionText = value; Changed(); }
        }

        internal override string HeaderText { get { return descriptionText; } }
    }

    public class WelcomeWizardPage : BaseWizardPage
    {
        private string introductionText;

        public string IntroductionText
        {
            get { return introductionText; }
            set { introductionText = value; Changed(); }
        }

        internal override string HeaderText { get { return introductionText; } }
    }

    public class CompletionWizardPage : BaseWizardPage
    {
        private string finishText, proceedText;

        public string FinishText
        {
            get { return finishText; }
            set { finishText = value; Changed(); }
        }

        public string ProceedText
        {
            get { return proceedText; }
            set { proceedText = value; Changed(); }
        }

        internal override string HeaderText
        {
            get { return string.IsNullOrEmpty(proceedText) ? finishText : finishText + Environment.NewLine + proceedText; }
        }
    }

    /// <summary>The pages of a wizard, in the order Next walks them.</summary>
    public class WizardPageCollection : Collection<BaseWizardPage>
    {
        private readonly WizardControl owner;

        internal WizardPageCollection(WizardControl owner) { this.owner = owner; }

        public void AddRange(BaseWizardPage[] pages)
        {
            foreach (var page in pages) Add(page);
        }

        protected override void InsertItem(int index, BaseWizardPage item)
        {
            if (Contains(item)) return;
            base.InsertItem(index, item);
            owner.PageAdded(item);
        }

        protected override void RemoveItem(int index)
        {
            var page = this[index];
            base.RemoveItem(index);
            owner.PageRemoved(page);
        }
    }
}
