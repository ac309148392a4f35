using System;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraWizard;

namespace Cysalix.Controls.Wizard
{
    /// <summary>
    /// The base of a wizard: it holds the page presenters in display order, shows them in a
    /// <see cref="WizardForm"/> and routes the form's navigation to the presenter of the page
    /// being left or shown. Subclasses add their pages and override Finish, Cancel and
    /// BeforeFinish.
    /// </summary>
    public class WizardDataContext : IDisposable
    {
        protected readonly WizardPageCollection wizardPages = new WizardPageCollection();
        private WizardForm form;
        private bool progressRunning;

        public WizardDataContext()
        {
            Title = "Wizard";
            ShowInTaskBar = true;
        }

        public string Title { get; set; }

        public bool ShowInTaskBar { get; set; }

        /// <summary>
        /// Shows the pages in a modal wizard window owned by owner; returns when the window
        /// closes.
        /// </summary>
        public DialogResult Run(IWin32Window owner)
        {
            using (form = new WizardForm(this))
            {
                form.Text = Title;
                form.ShowInTaskbar = ShowInTaskBar;
                for (int i = 0; i < wizardPages.Count; i++)
                {
                    form.InsertPage(i, ((BaseWizardPage)wizardPages[i].WizardPage).WizardPage);
                }
                // The first page is shown without a page change, so it is prepared here.
                if (wizardPages.Count > 0)
                {
                    wizardPages[0].BeforeShown();
                }
                var result = owner == null ? form.ShowDialog() : form.ShowDialog(owner);
                form = null;
                return result;
            }
        }

        internal bool Next(DevExpress.XtraWizard.WizardPage page)
        {
            var presenter = wizardPages.GetBaseWizardPage(page);
            return presenter == null || presenter.OnNext();
        }

        internal bool Back(DevExpress.XtraWizard.WizardPage page)
        {
            var presenter = wizardPages.GetBaseWizardPage(page);
            return presenter == null || presenter.OnBack();
        }

        internal void BeforePage(DevExpress.XtraWizard.WizardPage page, Direction direction)
        {
            var presenter = wizardPages.GetBaseWizardPage(page);
            if (presenter != null)
            {
                presenter.BeforeShown();
            }
        }

        internal void Help(DevExpress.XtraWizard.WizardPage page)
        {
        }

        protected internal virtual void Finish()
        {
        }

        protected internal virtual void Cancel()
        {
        }

        /// <summary>
        /// Called when the last page is about to be shown.
        /// </summary>
        protected internal virtual void BeforeFinish()
        {
        }

        /// <summary>
        /// Shows the progress window over the wizard and, when none was running, keeps the wizard
        /// responsive but does not return until FinishProgress is called (the work runs on a
        /// worker whose completion calls FinishProgress). While a progress is running, a call only
        /// updates and shows it again.
        /// </summary>
        protected internal void StartProgress(string status)
        {
            if (form == null)
            {
                return;
            }
            if (progressRunning)
            {
                form.StartProgress(status);
                return;
            }
            progressRunning = true;
            // The progress window is modal until FinishProgress; hidden (a preview shown over it),
            // it no longer holds the caller, which waits here instead.
            form.StartProgress(status);
            while (progressRunning)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        protected internal void HideProgress()
        {
            if (form != null)
            {
                form.HideProgress();
            }
        }

        protected internal void FinishProgress()
        {
            progressRunning = false;
            if (form != null)
            {
                form.FinishProgress();
            }
        }

        public void Dispose()
        {
            foreach (var presenter in wizardPages)
            {
                presenter.Dispose();
            }
            wizardPages.Clear();
        }
    }
}
