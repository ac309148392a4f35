/*
 * Runs a fixed-size dialog for impairing one asset, with one tab per component, an impairment date
 * editor and OK/Cancel buttons. The constructor reads the category metadata and asset ID from the
 * presenter, builds a tab for each component view model, then loads the asset's data row from the
 * repository. Each change of the date is checked against today, the financial year and the
 * valuation date of every valued component, and the date is written into each view model. OK
 * refuses while any component tab is unchanged or any error remains, and both Cancel and every
 * FormClosing go through CloseForm, which releases the error managers and clears per-tab errors.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Cysalix.Common.Util;
using Cysalix.Controls.Utilities;
using Cysalix.Controls.Validation.ErrorManager;
using Cysalix.Data.Database;
using MyData.Components.AssetImpair.View.Model;
using MyData.Components.AssetRegister;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Control;

namespace MyData.Components.AssetImpair.View
{
    public class AssetImpairForm : MyDataBaseForm, IDataControlContainer
    {
        /// <summary>
        /// Category metadata from the presenter, used to skip components with no valuation and to
        /// find the latest valuation date across valued components.
        /// </summary>
        private readonly IAssetCategoryMetadata assetCategoryMetadata;
        /// <summary>
        /// View models the date handler writes ImpairmentDate into. They come from
        /// presenter.GetAssetImpairViewModelList, a different presenter member from the one
        /// CreateComponentTabs builds the tabs from.
        /// </summary>
        private readonly IList<IAssetImpairViewModel> assetImpairViewModelList;
        /// <summary>
        /// Filled by CreateComponentTabs in the same order as the tab pages. It is not readonly
        /// because it is assigned outside the constructor body.
        /// </summary>
        private IList<IAssetImpairComponentUserControl> assetImpairComponentUserControlList;

        /// <summary>
        /// First row returned for currentAssetID. The date handler reads component valuation dates
        /// from it.
        /// </summary>
        private DataRow _currentAssetRow;
        private readonly string currentAssetID;

        protected AssetImpairForm() : this(null, null)
        {
        }

        /// <summary>
        /// Order matters here: InitializeComponent must run before CreateComponentTabs and
        /// DisplayComponentImageKey, because both touch designer controls. The row is loaded last.
        /// </summary>
        public AssetImpairForm(IAssetImpairMainPresenter presenter, AssetDatabaseRepository databaseRepository)
        {
            assetCategoryMetadata = presenter.AssetCategoryMetadata;
            currentAssetID = presenter.CurrentRecordAssetId;
            InitializeComponent();
            CreateComponentTabs(presenter);
            DisplayComponentImageKey();
            assetImpairViewModelList = presenter.GetAssetImpairViewModelList;
            LoadCurrentRow(databaseRepository);
        }

        private void LoadCurrentRow(AssetDatabaseRepository databaseRepository)
        {
            // Builds an OR chain of (assetID = '...') terms and doubles single quotes. With one ID
            // such as A'1, the result is (assetID = 'A''1').
            var whereClause = string.Empty;
            var assetIDs = new List<string> { currentAssetID };
            whereClause = assetIDs.Aggregate(whereClause, (current, assetItem)
                                                          => string.IsNullOrEmpty(current)
                                                                 ? string.Format("({0} = '{1}')", "assetID", (assetItem ?? string.Empty).Replace("'", "''"))
                                                                 : string.Format("{0} OR ({1} = '{2}')", current, "assetID", (assetItem ?? string.Empty).Replace("'", "''")));

            var rowTable = databaseRepository.GetRows(new WherePackage(whereClause));
            // Indexing Rows[0] requires the lookup to return at least one row for the asset.
            _currentAssetRow = rowTable.Rows[0];
            rowTable.ExtendedProperties["SuspendCalculations"] = true;
        }

        /// <summary>
        /// Checks the date as soon as the form loads. The designer leaves the editor null, so the
        /// "Can not be empty" error shows before the user does anything.
        /// </summary>
        private void AssetImpairForm_Load(object sender, EventArgs e)
        {
            Text = string.Format("Asset Impairment: [Asset ID- {0}]", currentAssetID);
            errorProviderForImpairmentDate.SetIconAlignment(impairmentDateEdit, ErrorIconAlignment.MiddleLeft);
            errorManager1.ManagerAllErrors();
            validateImpairmentDate();
        }

        private void validateImpairmentDate()
        {
            if (impairmentDateEdit.EditValue == null)
            {
                errorProviderForImpairmentDate.SetError(impairmentDateEdit, "Can not be empty");
            }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // The unchanged-tab check comes first and shows its own message box, so the error
            // window appears only once every tab has been changed.
            if (HasComponentsUnchanged()) return;

            if (errorProviderForImpairmentDate.HasErrors || errorManager1.HasErrors)
            {
                errorManager1.ShowErrorsWindow(this);
                return;
            }

            // DialogResult is set to OK after Close has been requested, so OK is the last value
            // written on this path.
            CloseAssetImpairment();
            DialogResult = DialogResult.OK;
        }

        private void AssetImpairForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Every close, whether from a button or the window frame, goes through CloseForm.
            CloseForm();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            CloseForm();
        }

        /// <summary>
        /// Checks run in this order, and the first one that fails sets its message and returns:
        /// empty, after today, outside the current financial year. Only after all three pass are
        /// the component valuation dates compared.
        /// </summary>
        private void impairmentDateEdit_EditValueChanged(object sender, EventArgs e)
        {
            if (impairmentDateEdit.EditValue == null)
            {
                errorProviderForImpairmentDate.SetError(impairmentDateEdit, "Can not be empty");
                return;
            }

            var impairmentDate = impairmentDateEdit.DateTime;
            if (impairmentDate.Date > DateTimeHelper.ToEndOfDay(DateTime.Today))
            {
                errorProviderForImpairmentDate.SetError(impairmentDateEdit, "Impairment Date can not be later than today's date");
                return;
            }
            if (!ValuationPeriod.FinancialYearHelper.Instance.WithInFinancialYear(impairmentDate))
            {
                errorProviderForImpairmentDate.SetError(impairmentDateEdit, "Impairment Date has to be within the current financial year");
                return;
            }

            bool hasValidDate = true;
            Dictionary<string, DateTime> componentsWithInvalidDates = new Dictionary<string, DateTime>();
            DateTime latestValValDate = AssetCategoryMetadata.GetLatestValDateFromValuedComponents(_currentAssetRow, assetCategoryMetadata);

            foreach (IAssetImpairViewModel assetImpairViewModel in assetImpairViewModelList)
            {
                // The date is written into every view model before the skip checks, so components
                // that are skipped still receive it.
                assetImpairViewModel.ImpairmentDate = impairmentDate;
                if (_currentAssetRow == null || assetCategoryMetadata.IsEmptyValuationComponent(_currentAssetRow, assetImpairViewModel.Component))
                {
                    continue;
                }

                // Sets the allowEqual property on the row to "false" for each valued component
                // before its valuation date is read.
                _currentAssetRow.SetPropertyValue("allowEqual", "false");
                DateTime currentCompValDate = _currentAssetRow.GetPropertyValue<DateTime>(assetImpairViewModel.Component.ValuationDate);
                // Strictly earlier is required, so a valuation date equal to the impairment date
                // fails the check.
                if (currentCompValDate < assetImpairViewModel.ImpairmentDate)
                {
                    continue;
                }

                hasValidDate = false;
                // Records the later of the component's valuation date and the latest valuation
                // date across all valued components. For example, with valuations on 1 Mar and 10
                // Mar, a latest date of 5 Mar and an impairment date of 8 Mar, only the 10 Mar
                // component fails, and it is recorded as 10 Mar.
                componentsWithInvalidDates.Add(assetImpairViewModel.Component.Description,
                                               currentCompValDate > latestValValDate ? currentCompValDate : latestValValDate);
            }

            if (!hasValidDate)
            {
                // Takes the most recent recorded date, so the message names the earliest
                // impairment date boundary that clears every failing component.
                IEnumerable<KeyValuePair<string, DateTime>> keyValuePairs = componentsWithInvalidDates.OrderByDescending(o => o.Value).ToList().Take(1);
                errorProviderForImpairmentDate.SetError(impairmentDateEdit, string.Format("Impairment Date must be later than Date: {0}.", keyValuePairs.FirstOrDefault().Value.ToShortDateString()));
            }
            else
            {
                if (_currentAssetRow != null)
                {
                    // The SuspendCalculations flag is set again on the row's table after a valid
                    // date, just as LoadCurrentRow sets it at load.
                    _currentAssetRow.Table.ExtendedProperties["SuspendCalculations"] = true;
                }
                errorProviderForImpairmentDate.ClearErrors();
            }
        }

        /// <summary>
        /// Returns the layout item's customization text for a control. For impairmentDateEdit this
        /// is "Impairment Date:".
        /// </summary>
        string IDataControlContainer.GetControlLabel(System.Windows.Forms.Control control)
        {
            return layoutControl1.GetItemByControl(control).CustomizationFormText;
        }

        /// <summary>
        /// Sets the images for the legend next to the Updated, Unchanged and Validation Issue
        /// captions. Each tab gets its own image from its view model.
        /// </summary>
        private void DisplayComponentImageKey()
        {
            modifiedLabelControl.Appearance.Image = TabImages.ModifiedAssetGreenCircle;
            modifiedLabelControl.Appearance.ImageAlign = System.Drawing.ContentAlignment.TopCenter;

            unchangedLabelControl.Appearance.Image = TabImages.UnchangedAssetYellowCircle;
            unchangedLabelControl.Appearance.ImageAlign = System.Drawing.ContentAlignment.TopCenter;

            validationIssueLabelControl.Appearance.Image = TabImages.ValidationIssueRedCircle;
            validationIssueLabelControl.Appearance.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
        }

        /// <summary>
        /// Casts each entry to the concrete user control to call IsComponentTabUnchanged. An empty
        /// list returns false without showing a message.
        /// </summary>
        private bool HasComponentsUnchanged()
        {
            if (assetImpairComponentUserControlList.Cast<AssetImpairComponentUserControl>()
                                                   .Any(assetImpairComponentUserControl => assetImpairComponentUserControl.IsComponentTabUnchanged()))
            {
                DisplayComponentsUnchangedError();
                return true;
            }
            return false;
        }

        private void DisplayComponentsUnchangedError()
        {
            MessageBox.Show("All components must be impaired.", "Component Validation Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Clears any designer tab pages, then adds one filled, unpadded tab per view model. The
        /// tab is titled with the component description, and its control is kept in
        /// assetImpairComponentUserControlList.
        /// </summary>
        private void CreateComponentTabs(IAssetImpairMainPresenter presenter)
        {
            assetImpairComponentUserControlList = new List<IAssetImpairComponentUserControl>();
            componentTabControl.TabPages.Clear();
            foreach (IAssetImpairViewModel assetImpairViewModel in presenter.GetAssetImpairViewModels())
            {
                var componentTab = new DevExpress.XtraTab.XtraTabPage();
                var assetImpairComponentUserControl = new AssetImpairComponentUserControl(assetImpairViewModel);
                assetImpairComponentUserControl.Dock = DockStyle.Fill;
                assetImpairComponentUserControl.Padding = new Padding(0);
                componentTab.Controls.Add(assetImpairComponentUserControl);
                componentTab.Text = assetImpairViewModel.Component.Description;
                componentTab.Image = assetImpairViewModel.TabImage;
                componentTab.Dock = DockStyle.Fill;
                componentTab.Padding = new Padding(0);
                componentTabControl.TabPages.Add(componentTab);
                assetImpairComponentUserControlList.Add(assetImpairComponentUserControl);
            }
        }

        /// <summary>
        /// Shared by Cancel and FormClosing. It stops error management, detaches the error
        /// providers and requests Close, then clears errors on each component tab before setting
        /// Cancel.
        /// </summary>
        private void CloseForm()
        {
            errorManager1.UnManageAllErrors();
            CloseAssetImpairment();
            foreach (IAssetImpairComponentUserControl component in assetImpairComponentUserControlList)
            {
                component.ClearErrorsOnFormCancel();
            }
            DialogResult = DialogResult.Cancel;
        }

        private void CloseAssetImpairment()
        {
            // Both error providers are unbound before Close is requested.
            errorProviderForAudit.DataSource = null;
            errorProviderForImpairmentDate.DataSource = null;
            Close();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Error management is released here whether or not disposing is true.
            if (errorManager1 != null)
            {
                errorManager1.UnManageAllErrors();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            labelControl3 = new DevExpress.XtraEditors.LabelControl();
            labelControl2 = new DevExpress.XtraEditors.LabelControl();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            cancelButton = new DevExpress.XtraEditors.SimpleButton();
            okButton = new DevExpress.XtraEditors.SimpleButton();
            componentTabControl = new DevExpress.XtraTab.XtraTabControl();
            validationIssueLabelControl = new DevExpress.XtraEditors.LabelControl();
            unchangedLabelControl = new DevExpress.XtraEditors.LabelControl();
            modifiedLabelControl = new DevExpress.XtraEditors.LabelControl();
            impairmentDateEdit = new DevExpress.XtraEditors.DateEdit();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            emptySpaceItem7 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            errorManager1 = new Cysalix.Controls.Validation.ErrorManager.ErrorManager(components);
            errorProviderForAudit = new Cysalix.Controls.Validation.ErrorManager.ErrorProvider.ErrorProvider(components);
            errorProviderForImpairmentDate = new Cysalix.Controls.Validation.ErrorManager.ErrorProvider.ErrorProvider(components);
            ((System.ComponentModel.ISupportInitialize)(layoutControl1)).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(componentTabControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(impairmentDateEdit.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(impairmentDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(errorProviderForAudit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(errorProviderForImpairmentDate)).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.AllowCustomizationMenu = false;
            layoutControl1.Controls.Add(labelControl3);
            layoutControl1.Controls.Add(labelControl2);
            layoutControl1.Controls.Add(labelControl1);
            layoutControl1.Controls.Add(cancelButton);
            layoutControl1.Controls.Add(okButton);
            layoutControl1.Controls.Add(componentTabControl);
            layoutControl1.Controls.Add(validationIssueLabelControl);
            layoutControl1.Controls.Add(unchangedLabelControl);
            layoutControl1.Controls.Add(modifiedLabelControl);
            layoutControl1.Controls.Add(impairmentDateEdit);
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1022, 227, 250, 350);
            layoutControl1.Root = layoutControlGroup1;
            layoutControl1.Size = new System.Drawing.Size(635, 430);
            layoutControl1.TabIndex = 19;
            layoutControl1.Text = "layoutControl1";
            // 
            // labelControl3
            // 
            labelControl3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            labelControl3.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            labelControl3.LineLocation = DevExpress.XtraEditors.LineLocation.Right;
            labelControl3.Location = new System.Drawing.Point(530, 3);
            labelControl3.Name = "labelControl3";
            labelControl3.Size = new System.Drawing.Size(79, 13);
            labelControl3.StyleController = layoutControl1;
            labelControl3.TabIndex = 31;
            labelControl3.Text = "Validation Issue:";
            // 
            // labelControl2
            // 
            labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            labelControl2.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            labelControl2.LineLocation = DevExpress.XtraEditors.LineLocation.Right;
            labelControl2.Location = new System.Drawing.Point(434, 3);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new System.Drawing.Size(58, 13);
            labelControl2.StyleController = layoutControl1;
            labelControl2.TabIndex = 30;
            labelControl2.Text = "Unchanged:";
            // 
            // labelControl1
            // 
            labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            labelControl1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            labelControl1.LineLocation = DevExpress.XtraEditors.LineLocation.Right;
            labelControl1.Location = new System.Drawing.Point(351, 3);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(45, 13);
            labelControl1.StyleController = layoutControl1;
            labelControl1.TabIndex = 29;
            labelControl1.Text = "Updated:";
            // 
            // cancelButton
            // 
            cancelButton.Location = new System.Drawing.Point(538, 405);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new System.Drawing.Size(94, 22);
            cancelButton.StyleController = layoutControl1;
            cancelButton.TabIndex = 16;
            cancelButton.Text = "Cancel";
            cancelButton.Click += cancelButton_Click;
            // 
            // okButton
            // 
            okButton.Location = new System.Drawing.Point(440, 405);
            okButton.Name = "okButton";
            okButton.Size = new System.Drawing.Size(94, 22);
            okButton.StyleController = layoutControl1;
            okButton.TabIndex = 24;
            okButton.Text = "OK";
            okButton.Click += okButton_Click;
            // 
            // componentTabControl
            // 
            componentTabControl.Location = new System.Drawing.Point(3, 27);
            componentTabControl.Name = "componentTabControl";
            componentTabControl.Size = new System.Drawing.Size(629, 374);
            componentTabControl.TabIndex = 1;
            // 
            // validationIssueLabelControl
            // 
            validationIssueLabelControl.Location = new System.Drawing.Point(613, 3);
            validationIssueLabelControl.Name = "validationIssueLabelControl";
            validationIssueLabelControl.Size = new System.Drawing.Size(19, 20);
            validationIssueLabelControl.StyleController = layoutControl1;
            validationIssueLabelControl.TabIndex = 19;
            // 
            // unchangedLabelControl
            // 
            unchangedLabelControl.Location = new System.Drawing.Point(496, 3);
            unchangedLabelControl.Name = "unchangedLabelControl";
            unchangedLabelControl.Size = new System.Drawing.Size(20, 20);
            unchangedLabelControl.StyleController = layoutControl1;
            unchangedLabelControl.TabIndex = 22;
            // 
            // modifiedLabelControl
            // 
            modifiedLabelControl.Location = new System.Drawing.Point(400, 3);
            modifiedLabelControl.Name = "modifiedLabelControl";
            modifiedLabelControl.Size = new System.Drawing.Size(20, 20);
            modifiedLabelControl.StyleController = layoutControl1;
            modifiedLabelControl.TabIndex = 17;
            // 
            // impairmentDateEdit
            // 
            impairmentDateEdit.EditValue = null;
            impairmentDateEdit.Location = new System.Drawing.Point(90, 3);
            impairmentDateEdit.Name = "impairmentDateEdit";
            impairmentDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            impairmentDateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            impairmentDateEdit.Size = new System.Drawing.Size(209, 20);
            impairmentDateEdit.StyleController = layoutControl1;
            impairmentDateEdit.TabIndex = 20;
            impairmentDateEdit.EditValueChanged += impairmentDateEdit_EditValueChanged;
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.CustomizationFormText = "Audit Trail";
            layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem10, emptySpaceItem5, layoutControlItem11, layoutControlItem9, layoutControlItem17, emptySpaceItem6, emptySpaceItem7, layoutControlItem14, emptySpaceItem1, layoutControlItem12, layoutControlItem13, layoutControlItem15, layoutControlItem16, layoutControlItem18 });
            layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            layoutControlGroup1.Size = new System.Drawing.Size(635, 430);
            layoutControlGroup1.Text = "Audit Trail";
            // 
            // layoutControlItem10
            // 
            layoutControlItem10.Control = impairmentDateEdit;
            layoutControlItem10.CustomizationFormText = "Impairment Date:";
            layoutControlItem10.Location = new System.Drawing.Point(0, 0);
            layoutControlItem10.MaxSize = new System.Drawing.Size(300, 24);
            layoutControlItem10.MinSize = new System.Drawing.Size(300, 24);
            layoutControlItem10.Name = "layoutControlItem10";
            layoutControlItem10.Size = new System.Drawing.Size(300, 24);
            layoutControlItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem10.Text = "Impairment Date:";
            layoutControlItem10.TextSize = new System.Drawing.Size(84, 13);
            // 
            // emptySpaceItem5
            // 
            emptySpaceItem5.AllowHotTrack = false;
            emptySpaceItem5.CustomizationFormText = "emptySpaceItem5";
            emptySpaceItem5.Location = new System.Drawing.Point(300, 0);
            emptySpaceItem5.Name = "emptySpaceItem5";
            emptySpaceItem5.Size = new System.Drawing.Size(48, 24);
            emptySpaceItem5.Text = "emptySpaceItem5";
            emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem11
            // 
            layoutControlItem11.Control = modifiedLabelControl;
            layoutControlItem11.CustomizationFormText = "layoutControlItem11";
            layoutControlItem11.Location = new System.Drawing.Point(397, 0);
            layoutControlItem11.MaxSize = new System.Drawing.Size(24, 24);
            layoutControlItem11.MinSize = new System.Drawing.Size(24, 24);
            layoutControlItem11.Name = "layoutControlItem11";
            layoutControlItem11.Size = new System.Drawing.Size(24, 24);
            layoutControlItem11.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem11.Text = "layoutControlItem11";
            layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem11.TextToControlDistance = 0;
            layoutControlItem11.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            layoutControlItem9.Control = unchangedLabelControl;
            layoutControlItem9.CustomizationFormText = "layoutControlItem9";
            layoutControlItem9.Location = new System.Drawing.Point(493, 0);
            layoutControlItem9.MaxSize = new System.Drawing.Size(24, 24);
            layoutControlItem9.MinSize = new System.Drawing.Size(24, 24);
            layoutControlItem9.Name = "layoutControlItem9";
            layoutControlItem9.Size = new System.Drawing.Size(24, 24);
            layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem9.Text = "layoutControlItem9";
            layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem9.TextToControlDistance = 0;
            layoutControlItem9.TextVisible = false;
            // 
            // layoutControlItem17
            // 
            layoutControlItem17.Control = validationIssueLabelControl;
            layoutControlItem17.CustomizationFormText = "layoutControlItem17";
            layoutControlItem17.Location = new System.Drawing.Point(610, 0);
            layoutControlItem17.MaxSize = new System.Drawing.Size(23, 24);
            layoutControlItem17.MinSize = new System.Drawing.Size(23, 24);
            layoutControlItem17.Name = "layoutControlItem17";
            layoutControlItem17.Size = new System.Drawing.Size(23, 24);
            layoutControlItem17.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem17.Text = "layoutControlItem17";
            layoutControlItem17.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem17.TextToControlDistance = 0;
            layoutControlItem17.TextVisible = false;
            // 
            // emptySpaceItem6
            // 
            emptySpaceItem6.AllowHotTrack = false;
            emptySpaceItem6.CustomizationFormText = "emptySpaceItem6";
            emptySpaceItem6.Location = new System.Drawing.Point(421, 0);
            emptySpaceItem6.MaxSize = new System.Drawing.Size(10, 24);
            emptySpaceItem6.MinSize = new System.Drawing.Size(10, 24);
            emptySpaceItem6.Name = "emptySpaceItem6";
            emptySpaceItem6.Size = new System.Drawing.Size(10, 24);
            emptySpaceItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            emptySpaceItem6.Text = "emptySpaceItem6";
            emptySpaceItem6.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem7
            // 
            emptySpaceItem7.AllowHotTrack = false;
            emptySpaceItem7.CustomizationFormText = "emptySpaceItem7";
            emptySpaceItem7.Location = new System.Drawing.Point(517, 0);
            emptySpaceItem7.MaxSize = new System.Drawing.Size(10, 24);
            emptySpaceItem7.MinSize = new System.Drawing.Size(10, 24);
            emptySpaceItem7.Name = "emptySpaceItem7";
            emptySpaceItem7.Size = new System.Drawing.Size(10, 24);
            emptySpaceItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            emptySpaceItem7.Text = "emptySpaceItem7";
            emptySpaceItem7.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem14
            // 
            layoutControlItem14.Control = componentTabControl;
            layoutControlItem14.CustomizationFormText = "layoutControlItem14";
            layoutControlItem14.Location = new System.Drawing.Point(0, 24);
            layoutControlItem14.Name = "layoutControlItem14";
            layoutControlItem14.Size = new System.Drawing.Size(633, 378);
            layoutControlItem14.Text = "layoutControlItem14";
            layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem14.TextToControlDistance = 0;
            layoutControlItem14.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.AllowHotTrack = false;
            emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            emptySpaceItem1.Location = new System.Drawing.Point(0, 402);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new System.Drawing.Size(437, 26);
            emptySpaceItem1.Text = "emptySpaceItem1";
            emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem12
            // 
            layoutControlItem12.Control = okButton;
            layoutControlItem12.CustomizationFormText = "layoutControlItem12";
            layoutControlItem12.Location = new System.Drawing.Point(437, 402);
            layoutControlItem12.MaxSize = new System.Drawing.Size(98, 26);
            layoutControlItem12.MinSize = new System.Drawing.Size(98, 26);
            layoutControlItem12.Name = "layoutControlItem12";
            layoutControlItem12.Size = new System.Drawing.Size(98, 26);
            layoutControlItem12.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem12.Text = "layoutControlItem12";
            layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem12.TextToControlDistance = 0;
            layoutControlItem12.TextVisible = false;
            // 
            // layoutControlItem13
            // 
            layoutControlItem13.Control = cancelButton;
            layoutControlItem13.CustomizationFormText = "layoutControlItem13";
            layoutControlItem13.Location = new System.Drawing.Point(535, 402);
            layoutControlItem13.MaxSize = new System.Drawing.Size(98, 26);
            layoutControlItem13.MinSize = new System.Drawing.Size(98, 26);
            layoutControlItem13.Name = "layoutControlItem13";
            layoutControlItem13.Size = new System.Drawing.Size(98, 26);
            layoutControlItem13.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem13.Text = "layoutControlItem13";
            layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem13.TextToControlDistance = 0;
            layoutControlItem13.TextVisible = false;
            // 
            // layoutControlItem15
            // 
            layoutControlItem15.Control = labelControl1;
            layoutControlItem15.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            layoutControlItem15.CustomizationFormText = "layoutControlItem15";
            layoutControlItem15.Location = new System.Drawing.Point(348, 0);
            layoutControlItem15.Name = "layoutControlItem15";
            layoutControlItem15.Size = new System.Drawing.Size(49, 24);
            layoutControlItem15.Text = "layoutControlItem15";
            layoutControlItem15.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem15.TextToControlDistance = 0;
            layoutControlItem15.TextVisible = false;
            // 
            // layoutControlItem16
            // 
            layoutControlItem16.Control = labelControl2;
            layoutControlItem16.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            layoutControlItem16.CustomizationFormText = "layoutControlItem16";
            layoutControlItem16.Location = new System.Drawing.Point(431, 0);
            layoutControlItem16.Name = "layoutControlItem16";
            layoutControlItem16.Size = new System.Drawing.Size(62, 24);
            layoutControlItem16.Text = "layoutControlItem16";
            layoutControlItem16.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem16.TextToControlDistance = 0;
            layoutControlItem16.TextVisible = false;
            // 
            // layoutControlItem18
            // 
            layoutControlItem18.Control = labelControl3;
            layoutControlItem18.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            layoutControlItem18.CustomizationFormText = "layoutControlItem18";
            layoutControlItem18.Location = new System.Drawing.Point(527, 0);
            layoutControlItem18.Name = "layoutControlItem18";
            layoutControlItem18.Size = new System.Drawing.Size(83, 24);
            layoutControlItem18.Text = "layoutControlItem18";
            layoutControlItem18.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem18.TextToControlDistance = 0;
            layoutControlItem18.TextVisible = false;
            // 
            // errorManager1
            // 
            errorManager1.ParentContainer = this;
            // 
            // errorProviderForAudit
            // 
            errorProviderForAudit.ContainerControl = this;
            // 
            // errorProviderForImpairmentDate
            // 
            errorProviderForImpairmentDate.ContainerControl = this;
            // 
            // AssetImpairForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(635, 430);
            Controls.Add(layoutControl1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "AssetImpairForm";
            ShowIcon = false;
            Text = "Asset Impairment";
            FormClosing += AssetImpairForm_FormClosing;
            Load += AssetImpairForm_Load;
            ((System.ComponentModel.ISupportInitialize)(layoutControl1)).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(componentTabControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(impairmentDateEdit.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(impairmentDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(errorProviderForAudit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(errorProviderForImpairmentDate)).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        /// <summary>
        /// Collects validation errors from the form's controls, made its ParentContainer in the
        /// designer. OK checks HasErrors on it, and it is released in CloseForm and Dispose.
        /// </summary>
        private ErrorManager errorManager1;
        private Cysalix.Controls.Validation.ErrorManager.ErrorProvider.ErrorProvider errorProviderForAudit;
        /// <summary>
        /// Holds only the impairment date errors set by the date handler and
        /// validateImpairmentDate. Its HasErrors is checked together with errorManager1 on OK.
        /// </summary>
        private Cysalix.Controls.Validation.ErrorManager.ErrorProvider.ErrorProvider errorProviderForImpairmentDate;
        /// <summary>
        /// Starts with a null value, and its EditValueChanged is wired to the date validation
        /// handler.
        /// </summary>
        private DevExpress.XtraEditors.DateEdit impairmentDateEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraEditors.LabelControl validationIssueLabelControl;
        private DevExpress.XtraEditors.LabelControl unchangedLabelControl;
        private DevExpress.XtraEditors.LabelControl modifiedLabelControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem7;
        /// <summary>
        /// Holds the runtime-built component tabs. CreateComponentTabs removes any pages it has
        /// first.
        /// </summary>
        private DevExpress.XtraTab.XtraTabControl componentTabControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraEditors.SimpleButton cancelButton;
        private DevExpress.XtraEditors.SimpleButton okButton;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
    }
}
