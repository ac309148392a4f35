/*
 * Adapts the base wizard for reading data in: both mapping pages focus on the source side, and a
 * source-selection page for the given strategy is placed first. After BeforeFinish runs the
 * transform, the complete page shows either the text from the virtual getSuccessfulText or the
 * stored exception message.
 */
using Cysalix.Controls.DataExchange.Wizards.Options;
using Cysalix.Controls.DataExchange.Wizards.Pages;
using Cysalix.DataExchange.Core;
using Cysalix.DataExchange.Core.Util;

namespace Cysalix.Controls.DataExchange.Wizards
{
    public class ImportWizard : DataExchangeWizardBase
    {
        /// <summary>
        /// Uses DefaultWizardOptions; the chained constructor also rejects a null strategy.
        /// </summary>
        public ImportWizard(IDataContainerExchangeStrategy importStrategy) :
            this(importStrategy, new DefaultWizardOptions())
        {
            if (importStrategy == null)
            {
                throw new System.ArgumentNullException("IImportStrategy", "Import strategy is null.");
            }
        }

        public ImportWizard(IDataContainerExchangeStrategy importStrategy, IWizardOptions options) : base(options)
        {
            if (importStrategy == null)
            {
                throw new System.ArgumentNullException("IImportStrategy", "Import strategy is null.");
            }

            Title = "Import Wizard";
            tableMappingPage.DataFocus = DataFocus.Source;
            columnMappingPage.DataFocus = DataFocus.Source;
            // Index 0 gives the order: select source, load profile, table mapping, column mapping,
            // complete.
            wizardPages.Insert(0, new SelectSourcePagePresenter(this, importStrategy));
        }

        protected internal override void BeforeFinish()
        {
            base.BeforeFinish();

            if (exception == null)
            {
                completePage.Summary = getSuccessfulText();
            }
            else
            {
                string text = string.Format("Import failed for the following reason:{0}{0}{1}", System.Environment.NewLine, exception.Message);
                completePage.Summary = text;
            }
        }

        /// <summary>
        /// Overridden by GenericImportWizard to report counts of added and updated rows.
        /// </summary>
        protected virtual string getSuccessfulText()
        {
            return "Import was successful.";
        }
    }
}
