/*
 * Runs the bulk work item import as a state machine kept in currentState, which moves in step with
 * the wizard pages. The Next and Prev handlers move that state forward or back. A Next step that
 * fails its checks or is cancelled sets Handled, so the wizard stays on its page and currentState
 * is left unchanged. Data passes from the chosen source control to its exchange strategy, then to
 * a TransformationDetails pairing it with the work item strategy, then through profile loading,
 * mapping, transformation and value validation, and finally to DoObjectDataExchange and the
 * summary. The strategy and TransformationDetails fields are set on the file page, so every later
 * step and the save-profile link depend on that step having run.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Cysalix.Controls.DataExchange.Wizards;
using Cysalix.Controls.DataExchange.Wizards.Options;
using Cysalix.Controls.DataExchange.Profile.Save;
using Cysalix.DataExchange.Core;
using MyData.Components.GIS;
using MyData.Components.Search;
using MyData.Components.Services;
using MyData.MyWork.Terminology;
using MyData.Util.DataExchange;
using Cysalix.Data.Database;

namespace MyData.MyWork.Modules.DataExchange
{
    internal partial class DataExchangeWizardForm : MyData.Components.Control.MyDataBaseForm
    {
        /// <summary>
        /// Selects what the Next and Prev buttons do. Each Next handler sets it only once its
        /// page's checks pass.
        /// </summary>
        private DataExchangeState currentState;

        /// <summary>
        /// The source editor placed on the file page for the chosen source type. Replaced each time
        /// the source page is passed.
        /// </summary>
        private Cysalix.Controls.DataExchange.Providers.SourceUserControlBase currentSourceControl;
        /// <summary>
        /// The profile loaded on the last pass through the profile page. Comparing it with the
        /// control's current selection decides whether the mapping is rebuilt.
        /// </summary>
        private Profile selectedProfile;
        private readonly WorkItemImportStrategy workItemImportStratgey;
        private Cysalix.DataExchange.Core.IDataContainerExchangeStrategy exportStrategy;
        private TransformationDetails transformationDetails;
        private IWizardOptions options;
        /// <summary>
        /// Counts every pass through the profile page, including passes the user cancels. Only the
        /// first pass skips the warning that mappings will be lost.
        /// </summary>
        private int loadProfilePageHitCount;

        public WorkItemImportStrategy WorkItemImportStratgey
        {
            get { return workItemImportStratgey; }
        }

        /// <summary>
        /// InitializeComponent must run first because it creates the summary control that receives
        /// the services. The services go only to that control. The database service is also given
        /// to the work item strategy.
        /// </summary>
        public DataExchangeWizardForm(IAssetRegisterService assetRegisterService,
                                      IAssetSearchService assetSearchService,
                                      IGisProductLocator gisProductLocator,
                                      IDatabaseService databaseService,
                                      IVariableManagerService variableManagerService)
        {
            InitializeComponent();
            Text =
                string.Format("Bulk Create/Update {0}s Wizard Form",
                              SMPTerminologyProvider.TerminologySource.WorkItem);

            options = new MDWizardOptions();
            workItemImportStratgey = new WorkItemImportStrategy(databaseService);

            standardSummaryWizardUserControl1.AssetRegisterService = assetRegisterService;
            standardSummaryWizardUserControl1.AssetSearchService = assetSearchService;
            standardSummaryWizardUserControl1.GisProductLocator = gisProductLocator;
            standardSummaryWizardUserControl1.DatabaseService = databaseService;
            standardSummaryWizardUserControl1.VariableManagerService = variableManagerService;
        }


        private void wizardControl1_NextClick(object sender, DevExpress.XtraWizard.WizardCommandButtonClickEventArgs e)
        {
            GoNextState(e);
        }


        private void GoNextState(DevExpress.XtraWizard.WizardCommandButtonClickEventArgs e)
        {
            // Each case either moves to the next state or sets e.Handled and returns, so the state
            // and the visible page stay in step.
            switch (currentState)
            {
                case DataExchangeState.Welcome:
                    currentState = DataExchangeState.SelectSource;
                    break;

                case DataExchangeState.SelectSource:
                    OnSelectSourcePageNext(e);
                    break;

                case DataExchangeState.SelectFile:
                    OnSelectFilePageNext(e);
                    break;

                case DataExchangeState.LoadProfile:
                    OnLoadProfilePageNext(e);
                    break;

                // Mapping is validated only after the user confirms, and transformation runs only
                // if validation passes. The transformed values are then handed to the validation
                // control through the same strategy object.
                case DataExchangeState.Mapping:
                    var result = XtraMessageBox.Show(this, "Submitted mapping info will not be editable, do you want to proceed? ", "Submit Mapping",
                                                         MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                    if (result == DialogResult.Cancel)
                    {
                        e.Handled = true;
                        return;
                    }

                    if (standardMappingWizardUserControl1.DoValidation())
                    {
                        transformationDetails.Transform();
                        standardValueValidationWizardUserControl1.SetTransformedValue(workItemImportStratgey);
                        currentState = DataExchangeState.Transformed;
                    }
                    else
                        e.Handled = true;

                    break;

                // Saving needs two things: no validation errors left in the grid, and an OK from
                // the user. Validated is set before the save and Summary after it, once the
                // summary control has read the strategy's results.
                case DataExchangeState.Transformed:
                    if (standardValueValidationWizardUserControl1.HasValidationErrors())
                    {
                        XtraMessageBox.Show(this,
                                        "Still have validation errors within data. Please fix or remove them first.",
                                        "Validation errors",
                                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        e.Handled = true;
                        return;
                    }

                    var resultTransform = XtraMessageBox.Show(this, "It is going to save the imported data into the database. \n\rPlease click OK to confirm the operation",
                                                              "Data Exchange", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                    if (resultTransform == DialogResult.Cancel)
                    {
                        e.Handled = true;
                        return;
                    }
                    
                    currentState = DataExchangeState.Validated;
                    workItemImportStratgey.DoObjectDataExchange();
                    standardSummaryWizardUserControl1.SetSummary(workItemImportStratgey);
                    currentState = DataExchangeState.Summary;
                    break;

                // Summary is followed by the completion page. WelcomeBack is what Prev from that
                // page turns back into Summary.
                case DataExchangeState.Summary:
                    currentState = DataExchangeState.WelcomeBack;
                    break;

                default:
                    break;
            }
        }


        private void OnSelectSourcePageNext(DevExpress.XtraWizard.WizardCommandButtonClickEventArgs e)
        {
            // Clearing the page first lets a second pass with another source type replace the
            // earlier editor instead of adding a second one.
            DataExchangeSourcePresenter dataExchangeSourcePresenter = selectDataExchangeSourceTypeUserControl1.GetSelectedSource();

            selectExcelFileWizardPage.Controls.Clear();
            currentSourceControl = dataExchangeSourcePresenter.GetUserControl();
            if (currentSourceControl != null)
            {
                currentSourceControl.Dock = DockStyle.Fill;
                selectExcelFileWizardPage.Controls.Add(currentSourceControl);
            }
            currentState = DataExchangeState.SelectFile;
        }

        /// <summary>
        /// An invalid source or a failing GetStrategy keeps the wizard on this page. A failure is
        /// shown to the user as a message box.
        /// </summary>
        private void OnSelectFilePageNext(DevExpress.XtraWizard.WizardCommandButtonClickEventArgs args)
        {
            if (!currentSourceControl.IsValid)
            {
                args.Handled = true;
                return;
            }

            try
            {
                exportStrategy = currentSourceControl.GetStrategy();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(this, ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                args.Handled = true;
                return;
            }

            // A new TransformationDetails is built on every pass, so mappings from an earlier file
            // are not carried into the new strategy.
            transformationDetails = new TransformationDetails(exportStrategy, workItemImportStratgey);
            // Once the remembered profile is cleared, the next pass through the profile page
            // always counts as a change and reloads the profile against the new strategy.
            selectedProfile = null;
            standardImportUserControl1.updateSheetName(exportStrategy);
            standardImportUserControl1.SetTransactionDetails(transformationDetails, options);
            currentState = DataExchangeState.LoadProfile;
        }

        private void OnLoadProfilePageNext(DevExpress.XtraWizard.WizardCommandButtonClickEventArgs args)
        {
            // The count is raised before any check, so a pass cancelled with No still counts. The
            // warning is then shown on every later change.
            loadProfilePageHitCount++;
            
            if (!standardImportUserControl1.LoadedProfileChanged)
            {
                // The profile is reloaded when none is selected or when the selection differs from
                // the one loaded last time. Passing through again with the same profile keeps the
                // existing mapping, unless a new file was chosen since.
                if (null == standardImportUserControl1.SelectedProfile || selectedProfile != standardImportUserControl1.SelectedProfile)
                {
                    if (loadProfilePageHitCount != 1 &&
                        XtraMessageBox.Show(this,
                                        "Changing the profile will cause all the previous mappings to be lost. Do you want to continue?",
                                        "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) ==
                        DialogResult.No)
                    {
                        args.Handled = true;
                        return;
                    }
                    selectedProfile = standardImportUserControl1.SelectedProfile;
                    standardImportUserControl1.LoadProfile();
                    standardMappingWizardUserControl1.SetMappingData(exportStrategy, workItemImportStratgey, standardImportUserControl1.SelectedWorkSheet, transformationDetails);
                }
            }

            // When the control reports its loaded profile changed, the block above is skipped. The
            // mapping is rebuilt here instead, with no warning.
            if (standardImportUserControl1.LoadedProfileChanged)
            {
                standardMappingWizardUserControl1.SetMappingData(exportStrategy, workItemImportStratgey, standardImportUserControl1.SelectedWorkSheet, transformationDetails);
            }

            currentState = DataExchangeState.Mapping;
        }

        private void wizardControl1_PrevClick(object sender, DevExpress.XtraWizard.WizardCommandButtonClickEventArgs e)
        {
            GoPreviousState();
        }


        /// <summary>
        /// There is no case for Summary. The designer sets AllowBack to false on the summary page.
        /// </summary>
        private void GoPreviousState()
        {
            switch (currentState)
            {
                case DataExchangeState.SelectSource:
                    currentState = DataExchangeState.Welcome;
                    break;

                case DataExchangeState.SelectFile:
                    currentState = DataExchangeState.SelectSource;
                    break;

                case DataExchangeState.LoadProfile:
                    currentState = DataExchangeState.SelectFile;
                    break;

                case DataExchangeState.Mapping:
                    currentState = DataExchangeState.LoadProfile;
                    break;

                case DataExchangeState.Transformed:
                    currentState = DataExchangeState.Mapping;
                    break;

                case DataExchangeState.WelcomeBack:
                    currentState = DataExchangeState.Summary;
                    break;

                default:
                    break;
            }
        }

        private void saveProfileLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The dialog receives the current mapping and a folder path taken from the wizard
            // options for this transformation. It is shown modally over the wizard.
            var saveProfileForm = new SaveProfileForm
            {
                    MappingDetails = transformationDetails.MappingDetails,
                    FolderPath = options.ProfileOptions.GetProfilePath(transformationDetails),
                    AllowChangeUIChangeProfilePath = options.ProfileOptions.AllowUIChangeProfilePath
            };
            saveProfileForm.ShowDialog(this);
        }
    }
}
