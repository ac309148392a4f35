/*
 * Extends the import wizard for strategies that track which domain objects an import adds or
 * updates. When the strategy has a preview provider, its before and after events hide the progress
 * display while raw or domain data is shown and restart it with a new message afterwards. After
 * the transform, the complete page summary counts new and updated rows across every object type
 * the strategy lists, or it shows the stored exception message instead.
 */
using System.Collections.Generic;

using Cysalix.Common.Util;
using Cysalix.Controls.DataExchange.Wizards.Pages;
using Cysalix.DataExchange.Core;

using IEnumerable = System.Collections.IEnumerable;
using Cysalix.Controls.DataExchange.Wizards.Options;

namespace Cysalix.Controls.DataExchange.Wizards
{
    public class GenericImportWizard : ImportWizard
    {
        public GenericImportWizard(IImportStrategyBase importStrategy) :
            base(importStrategy)
        {
            hookEvents(importStrategy);
        }

        public GenericImportWizard(IImportStrategyBase importStrategy, IWizardOptions options) :
            base(importStrategy, options)
        {
            hookEvents(importStrategy);
        }

        /// <summary>
        /// Read from the data context on each access, so it follows the current TargetStrategy; it
        /// yields null when that strategy is not an IImportStrategyBase.
        /// </summary>
        IImportStrategyBase importStrategy
        {
            get { return DataContext.TransformationDetails.TargetStrategy as IImportStrategyBase; }
        }

        private void hookEvents(IImportStrategyBase importStrategy)
        {
            // A strategy without a preview provider gets no progress handling from these events.
            if (importStrategy.PreviewProvider == null)
                return;

            importStrategy.PreviewProvider.BeforeShowRawData += PreviewProvider_BeforeShowRawData;
            importStrategy.PreviewProvider.AfterShowRawData += PreviewProvider_AfterShowRawData;
            importStrategy.PreviewProvider.BeforeShowDomainData += PreviewProvider_BeforeShowDomainData;
            importStrategy.PreviewProvider.AfterShowDomainData += PreviewProvider_AfterShowDomainData;
        }

        /// <summary>
        /// Detaches the same four handlers that hookEvents attaches, with the same null check.
        /// </summary>
        private void unhookEvents(IImportStrategyBase importStrategy)
        {
            if (importStrategy.PreviewProvider == null)
                return;

            importStrategy.PreviewProvider.BeforeShowRawData -= PreviewProvider_BeforeShowRawData;
            importStrategy.PreviewProvider.AfterShowRawData -= PreviewProvider_AfterShowRawData;
            importStrategy.PreviewProvider.BeforeShowDomainData -= PreviewProvider_BeforeShowDomainData;
            importStrategy.PreviewProvider.AfterShowDomainData -= PreviewProvider_AfterShowDomainData;
        }

        private void PreviewProvider_BeforeShowRawData(object sender, System.EventArgs e)
        {
            // Hides progress while raw data is on screen; PreviewProvider_AfterShowRawData
            // restarts it.
            HideProgress();
        }

        private void PreviewProvider_AfterShowRawData(object sender, EventArgs<bool> e)
        {
            StartProgress("Importing data...");
        }

        private void PreviewProvider_BeforeShowDomainData(object sender, System.EventArgs e)
        {
            // Same pattern for domain data: hidden here and restarted with a saving message by
            // PreviewProvider_AfterShowDomainData.
            HideProgress();
        }

        private void PreviewProvider_AfterShowDomainData(object sender, EventArgs<bool> e)
        {
            StartProgress("Saving to the database...");
        }

        protected internal override void BeforeFinish()
        {
            // ImportWizard.BeforeFinish runs the transform and already sets the summary through
            // the overridden getSuccessfulText; the branch below sets it again from the same
            // inputs.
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

        protected override string getSuccessfulText()
        {
            int numNewObjects = getNumNewObjects();
            int numUpdatedObjects = getNumUpdatedObjects();

            // Example of the suffixes: 1 new object gives "1 row added.", while 0 or 3 give "0
            // rows added." or "3 rows added."; the updated count is handled the same way.
            string plural = "";
            string updatedPlural = "";
            if (numNewObjects != 1)
                plural = "s";

            if (numUpdatedObjects != 1)
                updatedPlural = "s";

            // Besides returning the text, this writes it to completePage.Summary.
            string text = completePage.Summary = string.Format("Summary:\r\n\r\n{0} row{1} added.\r\n{2} row{3} updated.", numNewObjects, plural, numUpdatedObjects, updatedPlural);

            return text;
        }

        /// <summary>
        /// Sums the new objects over every type in ObjectTypes; for example, 2 new objects of one
        /// type and 3 of another give 5.
        /// </summary>
        private int getNumNewObjects()
        {
            int sum = 0;

            foreach (System.Type objectType in importStrategy.ObjectTypes)
            {
                IEnumerable _new = importStrategy.GetNewObjects(objectType);
                sum += EnumerableHelper.Count(_new);
            }

            return sum;
        }

        /// <summary>
        /// Same summation as getNumNewObjects, but over GetUpdatedObjects.
        /// </summary>
        private int getNumUpdatedObjects()
        {
            int sum = 0;

            foreach (System.Type objectType in importStrategy.ObjectTypes)
            {
                IEnumerable updated = importStrategy.GetUpdatedObjects(objectType);
                sum += EnumerableHelper.Count(updated);
            }

            return sum;
        }
    }
}
