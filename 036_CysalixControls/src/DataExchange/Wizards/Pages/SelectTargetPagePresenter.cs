/*
 * Drives the wizard page where the user picks the data target, pairing it with the fixed source
 * strategy given at construction to build TransformationDetails. Like the source page, it asks for
 * confirmation when the target control is switched while details exist and clears them on Yes, and
 * the current control supplies the title and description. On Next, the details are rebuilt
 * synchronously when needed, and the target control's RequirePreview flag sets both preview
 * options. BeforeDataExchange and OnDataExchangeComplete forward to the current target control's
 * pre- and post-exchange hooks, which are meant to be called around the exchange itself.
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
    public class SelectTargetPagePresenter : BaseWizardPagePresenter
    {
        private readonly IDataContainerExchangeStrategy sourceStrategy;

        private TargetContainerUserControl mainControl
        {
            get { return (TargetContainerUserControl)WizardPage.MainControl; }
        }

        private DataExchangeWizardBase wizard
        {
            get { return (DataExchangeWizardBase)Wizard; }
        }

        public SelectTargetPagePresenter(DataExchangeWizardBase wizard, IDataContainerExchangeStrategy sourceStrategy)
            :this(new TargetContainerUserControl(), wizard, sourceStrategy)
        {
            
        }

        public SelectTargetPagePresenter(TargetContainerUserControl mainControl, DataExchangeWizardBase wizard, IDataContainerExchangeStrategy sourceStrategy)
            : base(mainControl, wizard)
        {
            this.sourceStrategy = sourceStrategy;
            hookUserControlEvents(mainControl);
        }

        private void hookUserControlEvents(TargetContainerUserControl control)
        {
            control.CurrentTargetControlChanging += control_CurrentTargetControlChanging;
            control.CurrentTargetControlChanged += control_CurrentTargetControlChanged;
        }

        private void control_CurrentTargetControlChanging(object sender, CancelEventArgs e)
        {
            if (wizard.DataContext.TransformationDetails == null)
            {
                return;
            }

            var result = XtraMessageBox.Show(mainControl, "Changing the source will cause all the previous mappings to be lost. Do you want to continue?"
                , "Warning"
                , MessageBoxButtons.YesNo
                , MessageBoxIcon.Warning);

            if (result == System.Windows.Forms.DialogResult.No)
            {
                e.Cancel = true;
                return;
            }

            // Clearing the details on Yes makes the next Next build fresh ones with the newly
            // chosen target.
            wizard.DataContext.TransformationDetails = null;
        }

        private void control_CurrentTargetControlChanged(object sender, EventArgs<TargetUserControlBase> e)
        {
            WizardPage.Title = e.Data.GetSummaryText();
            WizardPage.Description = e.Data.GetDescription();
        }

        protected override string validatePage()
        {
            if (!mainControl.CurrentTargetControl.IsValid)
            {
                return "Please fix errors.";
            }
            return string.Empty;
        }

        protected override bool onNext()
        {
            if (requireNewTransformationDetails())
            {
                var targetStrategy = mainControl.CurrentTargetControl.GetStrategy();
                // The details are built directly on the calling thread, with no background worker
                // or progress display.
                wizard.DataContext.TransformationDetails = new TransformationDetails(sourceStrategy, targetStrategy);
            }

            // This runs on every Next, even when the details are kept, so the preview options
            // always follow the current target control; a single flag drives both the data
            // container preview and the domain object preview.
            wizard.DataContext.Options.PreviewOptions.PreviewDataContainer = mainControl.CurrentTargetControl.RequirePreview;
            wizard.DataContext.Options.PreviewOptions.PreviewDomainObjects = mainControl.CurrentTargetControl.RequirePreview;
            return true;
        }

        protected override bool onBack()
        {
            return true;
        }

        protected override void beforeShown()
        {
        }

        private bool requireNewTransformationDetails()
        {
            if (wizard.DataContext.TransformationDetails == null)
            {
                return true;
            }

            // Existing details are kept unless the current target control reports that it needs a
            // new strategy.
            return mainControl.CurrentTargetControl.RequireNewStrategy();
        }

        public void BeforeDataExchange()
        {
            mainControl.CurrentTargetControl.PreDataExchange();
        }

        public void OnDataExchangeComplete()
        {
            mainControl.CurrentTargetControl.PostDataExchange();
        }
    }
}
