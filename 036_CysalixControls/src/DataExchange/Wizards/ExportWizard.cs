/*
 * Adapts the base wizard for writing data out: both mapping pages focus on the target side, and a
 * target-selection page is placed before all the base pages. That page is called before the
 * transform starts and again after Finish. The complete page then shows either a success line or
 * the stored exception message.
 */
using Cysalix.Controls.DataExchange.Wizards.Options;
using Cysalix.Controls.DataExchange.Wizards.Pages;
using Cysalix.DataExchange.Core;
using Cysalix.DataExchange.Core.Util;

namespace Cysalix.Controls.DataExchange.Wizards
{
    public class ExportWizard : DataExchangeWizardBase
    {
        private readonly SelectTargetPagePresenter selectTargetPagePresenter;

        public ExportWizard(IDataContainerExchangeStrategy exportStrategy) :
            this(exportStrategy, new DefaultWizardOptions())
        {
        }

        public ExportWizard(IDataContainerExchangeStrategy exportStrategy, IWizardOptions options) : base(options)
        {
            Title = "Export Wizard";
            tableMappingPage.DataFocus = DataFocus.Target;
            columnMappingPage.DataFocus = DataFocus.Target;

            selectTargetPagePresenter = new SelectTargetPagePresenter(this, exportStrategy);
            // Index 0 puts target selection ahead of the load-profile page.
            wizardPages.Insert(0, selectTargetPagePresenter);
        }

        protected internal override void BeforeFinish()
        {
            // Called before base.BeforeFinish, so the target page acts before any transform is
            // started.
            selectTargetPagePresenter.BeforeDataExchange();
            base.BeforeFinish();

            if (exception == null)
            {
                completePage.Summary = "Data export was successful.";
            }
            else
            {
                // The {0} placeholder is used twice, which leaves a blank line between the heading
                // and the exception message.
                string text = string.Format("Export failed for the following reason:{0}{0}{1}", System.Environment.NewLine, exception.Message);
                completePage.Summary = text;
            }
        }

        protected internal override void Finish()
        {
            base.Finish();
            selectTargetPagePresenter.OnDataExchangeComplete();
        }
    }
}
