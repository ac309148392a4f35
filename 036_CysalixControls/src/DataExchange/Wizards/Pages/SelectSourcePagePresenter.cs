/*
 * Drives the wizard page where the user picks the data source that, with the fixed target strategy
 * given at construction, forms a new TransformationDetails. Switching to another source control
 * asks for confirmation when details already exist and clears them on Yes, and the newly current
 * control supplies the page title and description. On Next, the details are rebuilt on a
 * BackgroundWorker when none exist or the current source control asks for a new strategy. The
 * worker's completion handler stores the result, clears the selected profile and ends the wizard's
 * progress display, while any failure is kept in loadException and shown to the user.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Cysalix.Common.Util;
using Cysalix.Controls.DataExchange.Providers;
using Cysalix.Controls.Wizard;
using Cysalix.DataExchange.Core;
using DevExpress.XtraEditors;

namespace Cysalix.Controls.DataExchange.Wizards.Pages
{
    public class SelectSourcePagePresenter : BaseWizardPagePresenter
    {
        private readonly IDataContainerExchangeStrategy targetStrategy;
        /// <summary>
        /// Set by the worker's DoWork: null after a successful build, otherwise the innermost
        /// exception of the failure; onNext reads it to decide whether to stay on the page.
        /// </summary>
        private Exception loadException;

        private SourceContainerUserControl selectSourceUserControl
        {
            get { return (SourceContainerUserControl)WizardPage.MainControl; }
        }

        private DataExchangeWizardBase wizard
        {
            get { return (DataExchangeWizardBase)Wizard; }
        }

        public SelectSourcePagePresenter(DataExchangeWizardBase wizard, IDataContainerExchangeStrategy targetStrategy)
            : this(new SourceContainerUserControl(), wizard, targetStrategy)
        {

        }

        public SelectSourcePagePresenter(SourceContainerUserControl mainControl, DataExchangeWizardBase wizard, IDataContainerExchangeStrategy targetStrategy)
            : base(mainControl, wizard)
        {
            this.targetStrategy = targetStrategy;

            hookUserControlEvents(selectSourceUserControl);
        }

        private void hookUserControlEvents(SourceContainerUserControl control)
        {
            control.CurrentSourceControlChanging += selectSourceUserControl_CurrentSourceControlChanging;
            control.CurrentSourceControlChanged += selectSourceUserControl_CurrentSourceControlChanged;
        }

        private void selectSourceUserControl_CurrentSourceControlChanging(object sender, CancelEventArgs e)
        {
            if (wizard.DataContext.TransformationDetails == null)
            {
                // No details yet means there are no mappings to lose, so the switch goes ahead
                // without asking.
                return;
            }
            
            var result = XtraMessageBox.Show(selectSourceUserControl, "Changing the source will cause all the previous mappings to be lost. Do you want to continue?"
                , "Warning"
                , MessageBoxButtons.YesNo
                , MessageBoxIcon.Warning);

            if (result == System.Windows.Forms.DialogResult.No)
            {
                e.Cancel = true;
                return;
            }

            // Dropping the details on Yes makes the next Next build fresh ones, since
            // requireNewTransformationDetails returns true for null.
            wizard.DataContext.TransformationDetails = null;
        }

        private void selectSourceUserControl_CurrentSourceControlChanged(object sender, EventArgs<SourceUserControlBase> e)
        {
            WizardPage.Title = e.Data.GetSummaryText();
            WizardPage.Description = e.Data.GetDescription();
        }

        protected override string validatePage()
        {
            if (!selectSourceUserControl.CurrentSourceControl.IsValid)
            {
                return "Please fix errors.";
            }
            return string.Empty;
        }

        protected override bool onNext()
        {
            if (requireNewTransformationDetails())
            {
                using (var backgroundWorker = new BackgroundWorker())
                {
                    backgroundWorker.WorkerReportsProgress = true;
                    backgroundWorker.DoWork += createTransformationDetailsBWorker_DoWork;
                    backgroundWorker.RunWorkerCompleted += createTransformationDetailsBWorker_RunWorkerCompleted;
                    backgroundWorker.RunWorkerAsync();

                    // The wizard's progress display is started after the worker has been launched;
                    // the check that follows reads loadException as DoWork left it.
                    wizard.StartProgress("Reading data for importing...");

                    if (loadException != null)
                    {
                        XtraMessageBox.Show(selectSourceUserControl
                       , loadException.Message
                       , "Error"
                       , MessageBoxButtons.OK
                       , MessageBoxIcon.Error
                       , MessageBoxDefaultButton.Button1);
                        // Returning false keeps the user on this page so another source can be
                        // chosen.
                        return false;
                    }
                    

                }
                
            }

            return true;
        }

        protected override bool onBack()
        {
            return true;
        }

        protected override void beforeShown()
        {
        }

        private void createTransformationDetailsBWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                loadException = null;
                IDataContainerExchangeStrategy sourceStrategy = selectSourceUserControl.CurrentSourceControl.GetStrategy();
                // Both the strategy creation and the TransformationDetails constructor run in
                // DoWork, so reading the source data happens on the worker thread.
                e.Result = new TransformationDetails(sourceStrategy, targetStrategy);
            }
            catch(Exception ex)
            {
                loadException = ex;
                // Walks down to the innermost exception so that the message shown is the root
                // cause rather than a wrapper's text.
                while(loadException.InnerException != null)
                {
                    loadException = loadException.InnerException;
                }
            }
        }

        private void createTransformationDetailsBWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // DoWork catches every exception, so on failure e.Result is null and the context's
            // details become null as well, which forces a rebuild on the next attempt.
            wizard.DataContext.TransformationDetails = (TransformationDetails)e.Result;
            
            //clear profile mapping        
            wizard.DataContext.SelectedProfile = null;
            wizard.FinishProgress();
        }

        private bool requireNewTransformationDetails()
        {
            if (wizard.DataContext.TransformationDetails == null)
            {
                return true;
            }

            else
            {
                // With details already present, the current source control decides whether its
                // settings need a new strategy.
                return selectSourceUserControl.CurrentSourceControl.RequireNewStrategy();
            }
        }
    }
}
