/*
 * Builds the page sequence and background transform that the import and export wizards extend. The
 * constructor creates its own WizardDataContext from the options, with empty data ignored, and
 * adds the load-profile, table-mapping, column-mapping and complete pages in that order;
 * subclasses then insert their first page at index 0. BeforeFinish runs the transform only when
 * TransformationDetails reports it has not run yet, and it runs on a BackgroundWorker. An
 * exception from the transform is logged and kept in a field rather than thrown. Subclasses read
 * that field to choose the summary text shown on the complete page.
 */
using System;
using System.ComponentModel;

using log4net;

using Cysalix.Controls.DataExchange.Wizards.Options;
using Cysalix.Controls.DataExchange.Wizards.Pages;
using Cysalix.Controls.Wizard;


namespace Cysalix.Controls.DataExchange.Wizards
{
    /// <summary>
    /// Is itself a WizardDataContext, and it passes itself to each page presenter, while the
    /// transform state lives in the separate dataContext exposed through DataContext.
    /// </summary>
    public abstract class DataExchangeWizardBase : Cysalix.Controls.Wizard.WizardDataContext, IDataExchangeWizard, IDisposable
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(DataExchangeWizardBase));

        private readonly WizardDataContext dataContext;
        /// <summary>
        /// Kept in fields so subclasses can set DataFocus on both mapping pages and write the
        /// summary on the complete page.
        /// </summary>
        protected TableMappingPagePresenter tableMappingPage;
        protected ColumnMappingPagePresenter columnMappingPage;
        protected CompletePageUserControl completePage;
        /// <summary>
        /// Assigned on the worker thread when Transform throws; null means the transform reported
        /// no error.
        /// </summary>
        protected Exception exception;

        protected DataExchangeWizardBase(IWizardOptions wizardOptions)
        {
            if (wizardOptions == null)
            {
                throw new ArgumentNullException("IWizardOptions", "Wizard options is null.");
            }

            ShowInTaskBar = false;
            Title = "Data Exchange Wizard";

            dataContext = new WizardDataContext(wizardOptions);
            // ColumnMappingPagePresenter copies this onto its control each time that page is
            // shown.
            dataContext.IgnoreEmptyData = true;

            createPages();
        }

        public WizardDataContext DataContext
        {
            get { return dataContext; }
        }

        private void createPages()
        {
            tableMappingPage = new TableMappingPagePresenter(this);
            columnMappingPage = new ColumnMappingPagePresenter(this);
            completePage = new CompletePageUserControl(this);

            wizardPages.Add(new LoadProfilePagePresenter(this));
            wizardPages.Add(tableMappingPage);
            wizardPages.Add(columnMappingPage);
            wizardPages.Add(new CompletePagePresenter(completePage, this));
        }

        protected internal override void BeforeFinish()
        {
            if (!DataContext.TransformationDetails.HasTransformed)
            {
                PerformTransform();
            }
        }

        /// <summary>
        /// Starts the transform and returns at once; progress is shown from just after
        /// RunWorkerAsync until RunWorkerCompleted calls FinishProgress.
        /// </summary>
        protected internal void PerformTransform()
        {
            BackgroundWorker bWorker = new BackgroundWorker();
            bWorker.WorkerReportsProgress = true;
            bWorker.DoWork += performDataExchangeBWorker_DoWork;
            bWorker.RunWorkerCompleted += performDataExchangeBWorker_RunWorkerCompleted;
            bWorker.RunWorkerAsync();
            StartProgress("Performing data exchange...");
        }

        private void performDataExchangeBWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            FinishProgress();
        }

        /// <summary>
        /// Catching here keeps the failure out of RunWorkerCompletedEventArgs.Error; the exception
        /// is logged and stored instead, for the subclasses' summary text.
        /// </summary>
        private void performDataExchangeBWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                dataContext.TransformationDetails.Transform();
            }
            catch (Exception ex)
            {
                exception = ex;
                logger.Error(exception.Message, exception);
            }
        }

        /// <summary>
        /// Opens a modal save dialog owned by the given page, filled in with the current mapping
        /// details and the profile folder that the profile options derive from the transformation
        /// details.
        /// </summary>
        public void SaveProfile(System.Windows.Forms.UserControl wizardPage)
        {
            using (DataExchange.Profile.Save.SaveProfileForm form = new DataExchange.Profile.Save.SaveProfileForm())
            {
                form.MappingDetails = dataContext.TransformationDetails.MappingDetails;
                form.FolderPath = dataContext.Options.ProfileOptions.GetProfilePath(dataContext.TransformationDetails);
                form.AllowChangeUIChangeProfilePath = dataContext.Options.ProfileOptions.AllowUIChangeProfilePath;

                form.ShowDialog(wizardPage);
            }
        }
    }
}
