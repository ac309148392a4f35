/*
 * Presents the indexation wizard page. When the user presses Next, it reads an IndexationDataSet
 * from the page's control and stores it on the shared Close2WizardDataContext, which needs it
 * before finishing.
 */
using Cysalix.Controls.Wizard;
using MyData.Components.Services;
using MyData.Components.ValuationPeriod.Close2.Indexation;
using Cysalix.Data.Database;
using System.Windows.Forms;

namespace MyData.Components.ValuationPeriod.Close2.Wizard
{
    public class IndexationControlPresenter : BaseWizardPagePresenter
    {
        private IDatabaseService IDatabaseService;
        private Close2WizardDataContext context { get; set; }

        /// <summary>
        /// Builds the IndexationControl and chains to the other constructor; the context and
        /// database service are assigned only here, after that chain returns.
        /// </summary>
        public IndexationControlPresenter(IAssetRegisterService assetRegisterService, Close2WizardDataContext wizardDataContext, IDatabaseService objectFactory)
            : this(new IndexationControl(assetRegisterService), wizardDataContext)
        {
            context = wizardDataContext;
            IDatabaseService = objectFactory;
        }

        #region Indexation Controller

        public IndexationControlPresenter(IndexationControl indexationControl, Close2WizardDataContext wizardDataContext)
            : base(indexationControl, wizardDataContext)
        {

        }

        protected override string validatePage()
        {
            return "";
        }

        /// <summary>
        /// Returning true lets the wizard advance; the data set is read fresh on each Next and
        /// replaces any earlier one.
        /// </summary>
        protected override bool onNext()
        {
            // store IndexationDataSet to Datacontext
            IndexationDataSet dataSet = ((IndexationControl)WizardPage.MainControl).GetIndexationDataSet(IDatabaseService);
            context.IndexationDataSet = dataSet;
            return true;
        }

        protected override bool onBack()
        {
            return true;
        }
        #endregion

        protected override void beforeShown()
        {
        }
    }
}
