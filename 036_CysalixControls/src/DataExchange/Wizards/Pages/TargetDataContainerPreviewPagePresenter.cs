/*
 * Presents a preview of the target data container that the transform produces. On each showing it
 * starts the transform if it has not run, adds one viewer page per target table only the first
 * time, and then hides every table and column that the mapping details leave without a target
 * mapping. Going back is disabled in the constructor, and going forward depends on the viewer
 * reporting no errors.
 */
using Cysalix.Controls.DataExchange.IDataContainerViewer;
using Cysalix.Controls.Wizard;
using Cysalix.DataExchange.Core;

namespace Cysalix.Controls.DataExchange.Wizards.Pages
{
    public class TargetDataContainerPreviewPagePresenter : BaseWizardPagePresenter
    {
        internal DataContainerViewerUserControl MainControl { get { return (DataContainerViewerUserControl)WizardPage.MainControl; } }

        private DataExchangeWizardBase wizard { get { return (DataExchangeWizardBase)Wizard; } }

        /// <summary>
        /// Keeps the table pages from being added again when the page is shown more than once.
        /// </summary>
        private bool tablePagesAdded;

        public TargetDataContainerPreviewPagePresenter(DataExchangeWizardBase wizard)
            : this(new DataContainerViewerUserControl(), wizard)
        { }

        public TargetDataContainerPreviewPagePresenter(DataContainerViewerUserControl mainControl, DataExchangeWizardBase wizard)
            : base(mainControl, wizard)
        {
            WizardPage.Title = "Define the column mappings";
            WizardPage.Description = "Define the column mappings";
            // onBack returns this flag, so back navigation stays refused unless something resets
            // it.
            AllowBack = false;
        }

        protected override string validatePage()
        {
            if (!MainControl.IsValid)
            {
                // Moves focus to the first error before the base class rejects the step.
                MainControl.FocusFirstError();
                return "Please fix the errors.";
            }

            return string.Empty;
        }

        protected override bool onNext()
        {
            return AllowNext;
        }

        protected override bool onBack()
        {
            return AllowBack;
        }

        protected override void beforeShown()
        {
            if (!wizard.DataContext.TransformationDetails.HasTransformed)
            {
                wizard.PerformTransform();
            }

            // Tables come from the data container of the target strategy held in the data context.
            IDataContainer target = wizard.DataContext.TargetStrategy.DataContainer;
            if (!tablePagesAdded)
            {
                foreach (ITable targetTable in target.Tables)
                {
                    MainControl.AddTablePage(targetTable);
                }
                tablePagesAdded = true;
            }

            HideUnmappedColumns(target);
        }

        /// <summary>
        /// Only ever calls SetVisible with false: an unmapped table is hidden whole and its columns
        /// are skipped, and in a mapped table each column without a target mapping is hidden.
        /// </summary>
        private void HideUnmappedColumns(IDataContainer dataContainer)
        {
            foreach (ITable table in dataContainer.Tables)
            {
                if (!wizard.DataContext.TransformationDetails.MappingDetails.IsTargetMapped(table))
                {
                    MainControl.SetVisible(table, false);
                    continue;
                }

                var mapping = wizard.DataContext.TransformationDetails.MappingDetails.GetMapping(table);
                foreach (IColumn column in table.Columns)
                {
                    if (!mapping.IsTargetMapped(column))
                    {
                        MainControl.SetVisible(column, false);
                    }
                }
            }
        }
    }
}
