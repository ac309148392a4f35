/*
 * A WinForms control where the user picks an asset category, sees that category's .repx report
 * templates, chooses which records feed a report and starts generation. SetDefaultValue must be
 * called before any other use: it stores the presenter and fills the category combo, and selecting
 * a combo item sets _assetCategory and reloads the template list through the presenter. The
 * Generate click first fills BaseReportDataSource from the radio choice and the three include
 * flags, then calls the virtual GenerateReport, whose body here is empty. Files dropped on the
 * list are checked by the presenter and copied into the selected category's folder, and the list
 * is then reloaded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using MyData.Components.AssetRegister.Data.Metadata;

namespace MyData.Components.CustomReport
{
    /// <summary>
    ///     UI Control for Report Generation and Preview
    /// </summary>
    public class CustomReportBaseControl : XtraUserControl
    {
        #region Fields

        /// <summary>
        ///     The base report data source
        /// </summary>
        protected DataSet BaseReportDataSource;

        /// <summary>
        ///     The custom report presenter
        /// </summary>
        protected ICustomReportGeneratePresenter Presenter;

        /// <summary>
        ///     The _assetCategory
        /// </summary>
        private IAssetCategoryMetadata _assetCategory;

        /// <summary>
        ///     Include Asset Photo
        /// </summary>
        protected bool IncludePhoto = true;

        /// <summary>
        /// Include disposal info
        /// </summary>
        protected bool IncludeDisposalInfo = true;

        /// <summary>
        ///     Include MDList
        /// </summary>
        protected bool IncludeMdList = true;

        /// <summary>
        /// The parent form
        /// </summary>
        protected IWin32Window _parentForm = null;

        #endregion

        #region Designer Fields

        private IContainer components = null;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem layoutControlItem2;
        private LayoutControlItem layoutControlItem3;
        private LayoutControlGroup layoutControlGroup2;
        private SimpleButton butRefresh;
        private LayoutControlItem layoutControlItem4;
        private LayoutControlItem layoutControlItem5;
        private LayoutControlItem layoutControlItem6;
        private EmptySpaceItem emptySpaceItem1;
        private EmptySpaceItem emptySpaceItem2;
        /// <summary>
        /// These layout and editor controls are protected so that subclasses can reach them, for
        /// example to read the selected report name from reportslistBoxControl.
        /// </summary>
        protected LayoutControl layoutControl1;
        protected LayoutControl layoutControl2;
        protected RadioGroup reportradioGroup;
        protected ComboBoxEdit categoriescomboBoxEdit;
        protected ListBoxControl reportslistBoxControl;
        protected CheckEdit includeMDListcheckEdit;
        protected CheckEdit includePhotocheckEdit;
        private LayoutControlItem layoutControlItem7;
        protected SimpleButton generateButton;
        protected CheckEdit includeDisposalInfocheckEdit;
        private LayoutControlItem layoutControlItem8;

        #endregion

        #region Constructor

        /// <summary>
        /// Until SetDefaultValue runs, Presenter is null and the combo is empty, so no handler that
        /// uses the presenter can be reached from the combo yet.
        /// </summary>
        public CustomReportBaseControl()
        {
            InitializeComponent();
        }

        #endregion

        #region Public Methods / External Usages

        /// <summary>
        ///     Sets the default value for the control
        /// </summary>
        /// <param name="presenter">ICustomeReportPresenter Implementation</param>
        /// <param name="parentFormHandler">Parent form handler (for intrgration of file menu)</param>
        internal void SetDefaultValue(ICustomReportGeneratePresenter presenter, IWin32Window parentFormHandler)
        {
            // A fresh empty DataSet gives overrides of GenerateReport a non-null source even
            // before the first Generate click replaces it.
            BaseReportDataSource = new DataSet();

            Presenter = presenter;

            _parentForm = parentFormHandler;

            // The metadata objects themselves are stored as combo items, which lets the handlers
            // cast EditValue straight back to IAssetCategoryMetadata.
            foreach (IAssetCategoryMetadata category in presenter.ReportCategoryList)
            {
                categoriescomboBoxEdit.Properties.Items.Add(category);
            }
            if (presenter.CategoryMetadata == null)
            {
                categoriescomboBoxEdit.SelectedIndex = 0;
            }
            else
            {
                // IndexOf compares items by Equals, so CategoryMetadata must be one of the
                // ReportCategoryList entries; otherwise it returns -1 and nothing is selected.
                var categoryIndex = categoriescomboBoxEdit.Properties.Items.IndexOf(presenter.CategoryMetadata);
                // Changing SelectedIndex raises SelectedIndexChanged, whose handler assigns
                // _assetCategory and reloads the template list; the check below reads
                // _assetCategory and depends on that having happened.
                categoriescomboBoxEdit.SelectedIndex = categoryIndex;
            }

            if (presenter.HaveCurrentRecord && presenter.BelongsToCategory(_assetCategory.Identifier))
            {
                // Item 2 ("Current Record") is created disabled in InitializeComponent and is
                // enabled only when the presenter has a current record that belongs to the
                // selected category.
                reportradioGroup.Properties.Items[2].Enabled = true;
            }
        }

        /// <summary>
        ///     Generate report from current class
        /// </summary>
        internal virtual void GenerateReport()
        {
        }

        /// <summary>
        ///     Toggles the base controls.
        /// </summary>
        /// <param name="isEnabled">if set to <c>true</c> [is enabled].</param>
        internal void ToggleBaseControls(bool isEnabled)
        {
            // Sets every input to the same state; note that RefreshReportList can later re-enable
            // the list, radio group, photo and MD list boxes and the Generate button on its own.
            categoriescomboBoxEdit.Enabled = isEnabled;
            reportslistBoxControl.Enabled = isEnabled;
            reportradioGroup.Enabled = isEnabled;
            includePhotocheckEdit.Enabled = isEnabled;
            includeMDListcheckEdit.Enabled = isEnabled;
            includeDisposalInfocheckEdit.Enabled = isEnabled;
            butRefresh.Enabled = isEnabled;
            generateButton.Enabled = isEnabled;
            // Besides being disabled, the Generate button is hidden, and its layout item content
            // is hidden as well, so the empty slot is not drawn.
            generateButton.Visible = isEnabled;
            layoutControlItem5.ContentVisible = isEnabled;
        }

        #endregion

        #region Insternal Control Events

        /// <summary>
        ///     Handles the Click event of the generateButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        protected void generateButton_Click(object sender, EventArgs e)
        {
            // The data set is rebuilt on every click, so GenerateReport always sees the current
            // radio choice and check box states.
            CreateDataSource();
            GenerateReport();
        }

        /// <summary>
        ///     Handles the Click event of the simpleButton1 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // EditValue is read only while an item is selected; with no selection, null is cast
            // and stored in _assetCategory.
            object item = this.categoriescomboBoxEdit.SelectedItem != null ? this.categoriescomboBoxEdit.EditValue : null;
            this.reportslistBoxControl.Items.Clear();
            _assetCategory = (IAssetCategoryMetadata)item;
            // RefreshReportList reads the folder again through the presenter, so templates added
            // since the last load appear.
            RefreshReportList(_assetCategory);
        }

        /// <summary>
        ///     Handles the SelectedIndexChanged event of the categoriescomboBoxEdit control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void categoriescomboBoxEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An index of -1 gives null here; _assetCategory is cleared, but the list and the
            // Current Record item keep their old state.
            object item = this.categoriescomboBoxEdit.SelectedItem != null ? this.categoriescomboBoxEdit.EditValue : null;
            _assetCategory = (IAssetCategoryMetadata)item;
            if (_assetCategory != null)
            {
                RefreshReportList(_assetCategory);
                // Availability of Current Record depends on the category, so it is checked again
                // after each category change.
                EnableCurrentRecordSelection();
            }
        }

        /// <summary>
        ///     Control.DragEnter event handler.
        ///     Indicates that we only accept Copy
        /// </summary>
        /// <param name="sender">Source of the event</param>
        /// <param name="e">Event arguments including the data and state of the drag.</param>
        private void reportslistBoxControl_DragEnter(object sender, DragEventArgs e)
        {
            // Only file drops get the Copy effect; with None, WinForms does not raise DragDrop, so
            // the handler below only receives file lists.
            e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.Copy : DragDropEffects.None;
        }

        /// <summary>
        ///     Control.DragDrop event handler
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event arguments including the data and state of the drag.</param>
        private void reportslistBoxControl_DragDrop(object sender, DragEventArgs e)
        {
            IList<string> errormessages = new List<string>();
            // FileDrop data is an array of full path strings, one for each dropped file.
            var fileNames = (System.Array)e.Data.GetData(DataFormats.FileDrop);
            foreach (string filename in fileNames)
            {
                // Each file is checked against the selected category; valid files are copied and
                // invalid ones are only reported, so one bad file does not stop the others.
                if (Presenter.IsValidReportTemplate(_assetCategory.Identifier, filename, true, true))
                {
                    Presenter.CopyToDirectory(filename, _assetCategory.Identifier);
                }
                else
                {
                    errormessages.Add(string.Format("Report file at {0} is not a valid report definition file.", @filename));
                }
            }
            // The list is reloaded before any error is shown, so the files that were copied appear
            // even when some others failed.
            RefreshReportList(_assetCategory);
            if (errormessages.Count > 0)
            {
                // Each message is followed by a newline; for two bad files this gives "A\r\nB\r\n"
                // on Windows, and the next step adds one more newline and the hint, leaving a
                // blank line before it.
                string errmessage = errormessages.Aggregate(string.Empty, (current, message) => string.Format("{0}{1}{2}", current, message, Environment.NewLine));
                if (!string.IsNullOrEmpty(errmessage))
                {
                    errmessage = string.Format("{0}{2}{1}", errmessage, "Please check above mentioned report's existance and it's extention.", Environment.NewLine);
                }

                // The error box is owned by the form handle passed to SetDefaultValue.
                Presenter.MessageService.ShowMessage(this._parentForm,
                    "Report template Error",
                    errmessage,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error,
                    MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        ///     Handles the EditValueChanging event of the reportradioGroup control.
        ///     Validate before selecting grouop
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="ChangingEventArgs" /> instance containing the event data.</param>
        private void reportradioGroup_EditValueChanging(object sender, ChangingEventArgs e)
        {
            // Radio values are boxed shorts, so the literal must be cast to short: a boxed int 1
            // is never Equal to a boxed short 1.
            if (Equals(e.NewValue, (short)1))
            {
                // A true result is treated as an error; cancelling the change keeps the previous
                // radio selection.
                bool error = Presenter.IsValidToSelectFromSearchRecords(_assetCategory);
                if (error)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        ///     Handles the CheckedChanged event of the includeMDListcheckEdit control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void includeMDListcheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            // The flag starts as true, matching the designer's EditValue of true, and then follows
            // each change of the box.
            if (includeMDListcheckEdit.Checked)
            {
                IncludeMdList = true;
            }
            else
            {
                IncludeMdList = false;
            }
        }

        /// <summary>
        ///     Handles the CheckedChanged event of the includePhotocheckEdit control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void includePhotocheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps IncludePhoto equal to the check state; it is read only when CreateDataSource
            // runs.
            if (includePhotocheckEdit.Checked)
            {
                IncludePhoto = true;
            }
            else
            {
                IncludePhoto = false;
            }
        }

        /// <summary>
        /// Handles the CheckedChanged event of the includeDisposalInfoCheckEdit control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void includeDisposalInfocheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps IncludeDisposalInfo equal to the check state for the next CreateDataSource
            // call.
            if (includeDisposalInfocheckEdit.Checked)
            {
                IncludeDisposalInfo = true;
            }
            else
            {
                IncludeDisposalInfo = false;
            }
        }
        #endregion

        #region Internal Helper Methods

        /// <summary>
        ///     Creates the data source bases on selection
        /// </summary>
        private void CreateDataSource()
        {
            // SelectedIndex is used rather than EditValue; it matches because the items are added
            // with values 0, 1 and 2 in that order. Any other index, such as -1, leaves
            // BaseReportDataSource as it was.
            switch (reportradioGroup.SelectedIndex)
            {
                case 0:
                    BaseReportDataSource = Presenter.GetDataSet(CustomReportDataSetType.AllAssets, _assetCategory,
                                                                IncludePhoto, IncludeMdList,IncludeDisposalInfo);
                    break;
                case 1:
                    BaseReportDataSource = Presenter.GetDataSet(CustomReportDataSetType.SelectedAssets,
                                                                _assetCategory, IncludePhoto,
                                                                IncludeMdList,IncludeDisposalInfo);
                    break;
                case 2:
                    BaseReportDataSource = Presenter.GetDataSet(CustomReportDataSetType.CurrentRecord,
                                                                _assetCategory, IncludePhoto,
                                                                IncludeMdList,IncludeDisposalInfo);
                    break;
            }
        }

        /// <summary>
        ///     Refreshes the report list.
        /// </summary>
        private void RefreshReportList(IAssetCategoryMetadata assetCategory)
        {
            // The list is cleared first so that repeated refreshes do not add duplicate entries.
            reportslistBoxControl.Items.Clear();
            var path = Presenter.GetPath(assetCategory.Identifier,null);
            var files = Presenter.GetFileList(path);
            // A null file list is handled the same as a folder with no templates.
            if (files != null)
            {
                // The suffix test is case-sensitive and has no dot, so "C:\T\Asset.repx" is listed
                // as "Asset", while "Asset.REPX" is skipped.
                foreach (string reportname in files.Where(file => file.EndsWith("repx")).Select(file =>Path.GetFileNameWithoutExtension(file)))
                {
                    reportslistBoxControl.Items.Add(reportname);
                }
            }

            // With no templates, the inputs that feed generation are disabled. The category combo,
            // the Refresh button and the disposal check box are not changed here, so the user can
            // still switch category or refresh.
            if (reportslistBoxControl.ItemCount > 0)
            {
                reportslistBoxControl.Enabled = true;
                reportradioGroup.Enabled = true;
                includePhotocheckEdit.Enabled = true;
                includeMDListcheckEdit.Enabled = true;
                generateButton.Enabled = true;
            }
            else
            {
                reportslistBoxControl.Enabled = false;
                reportradioGroup.Enabled = false;
                includePhotocheckEdit.Enabled = false;
                includeMDListcheckEdit.Enabled = false;
                generateButton.Enabled = false;
            }
        }

        /// <summary>
        ///     Enables the current record selection.
        /// </summary>
        private void EnableCurrentRecordSelection()
        {
            // The same rule as in SetDefaultValue, applied again here because the category may
            // have changed.
            reportradioGroup.Properties.Items[2].Enabled = Presenter.HaveCurrentRecord && Presenter.BelongsToCategory(_assetCategory.Identifier);
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only designer-held components are disposed here; child controls are disposed by the
            // base class.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        ///     Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new LayoutControl();
            this.reportradioGroup = new RadioGroup();
            this.categoriescomboBoxEdit = new ComboBoxEdit();
            this.reportslistBoxControl = new ListBoxControl();
            this.butRefresh = new SimpleButton();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.layoutControlItem1 = new LayoutControlItem();
            this.layoutControlItem2 = new LayoutControlItem();
            this.layoutControlItem3 = new LayoutControlItem();
            this.layoutControlItem7 = new LayoutControlItem();
            this.layoutControl2 = new LayoutControl();
            this.includeDisposalInfocheckEdit = new CheckEdit();
            this.includePhotocheckEdit = new CheckEdit();
            this.generateButton = new SimpleButton();
            this.includeMDListcheckEdit = new CheckEdit();
            this.layoutControlGroup2 = new LayoutControlGroup();
            this.layoutControlItem4 = new LayoutControlItem();
            this.layoutControlItem6 = new LayoutControlItem();
            this.emptySpaceItem2 = new EmptySpaceItem();
            this.layoutControlItem8 = new LayoutControlItem();
            this.layoutControlItem5 = new LayoutControlItem();
            this.emptySpaceItem1 = new EmptySpaceItem();
            ((ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((ISupportInitialize)(this.reportradioGroup.Properties)).BeginInit();
            ((ISupportInitialize)(this.categoriescomboBoxEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.reportslistBoxControl)).BeginInit();
            ((ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((ISupportInitialize)(this.layoutControl2)).BeginInit();
            this.layoutControl2.SuspendLayout();
            ((ISupportInitialize)(this.includeDisposalInfocheckEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.includePhotocheckEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.includeMDListcheckEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.layoutControl1.Controls.Add(this.reportradioGroup);
            this.layoutControl1.Controls.Add(this.categoriescomboBoxEdit);
            this.layoutControl1.Controls.Add(this.reportslistBoxControl);
            this.layoutControl1.Controls.Add(this.butRefresh);
            this.layoutControl1.Location = new Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(731, 208, 250, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new Size(266, 306);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // reportradioGroup
            // 
            this.reportradioGroup.EditValue = ((short)(0));
            this.reportradioGroup.Location = new Point(2, 223);
            this.reportradioGroup.Name = "reportradioGroup";
            this.reportradioGroup.Properties.Items.AddRange(new RadioGroupItem[]
            {
                new RadioGroupItem(((short)(0)), "All Records in the Category"),
                new RadioGroupItem(((short)(1)), "Selected Records"),
                new RadioGroupItem(((short)(2)), "Current Record", false)
            });
            this.reportradioGroup.Size = new Size(262, 81);
            this.reportradioGroup.StyleController = this.layoutControl1;
            this.reportradioGroup.TabIndex = 8;
            this.reportradioGroup.EditValueChanging += new ChangingEventHandler(this.reportradioGroup_EditValueChanging);
            // 
            // categoriescomboBoxEdit
            // 
            this.categoriescomboBoxEdit.Location = new Point(2, 2);
            this.categoriescomboBoxEdit.Name = "categoriescomboBoxEdit";
            this.categoriescomboBoxEdit.Properties.Buttons.AddRange(new EditorButton[]
            {
                new EditorButton(ButtonPredefines.Combo)
            });
            this.categoriescomboBoxEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.categoriescomboBoxEdit.Size = new Size(200, 20);
            this.categoriescomboBoxEdit.StyleController = this.layoutControl1;
            this.categoriescomboBoxEdit.TabIndex = 10;
            this.categoriescomboBoxEdit.SelectedIndexChanged += new EventHandler(this.categoriescomboBoxEdit_SelectedIndexChanged);
            // 
            // reportslistBoxControl
            // 
            this.reportslistBoxControl.AllowDrop = true;
            this.reportslistBoxControl.Location = new Point(2, 28);
            this.reportslistBoxControl.Name = "reportslistBoxControl";
            this.reportslistBoxControl.Size = new Size(262, 191);
            this.reportslistBoxControl.StyleController = this.layoutControl1;
            this.reportslistBoxControl.TabIndex = 9;
            this.reportslistBoxControl.DragDrop += new DragEventHandler(this.reportslistBoxControl_DragDrop);
            this.reportslistBoxControl.DragEnter += new DragEventHandler(this.reportslistBoxControl_DragEnter);
            // 
            // butRefresh
            // 
            this.butRefresh.Location = new Point(206, 2);
            this.butRefresh.Name = "butRefresh";
            this.butRefresh.Size = new Size(58, 22);
            this.butRefresh.StyleController = this.layoutControl1;
            this.butRefresh.TabIndex = 11;
            this.butRefresh.Text = "Refresh";
            this.butRefresh.Click += new EventHandler(this.simpleButton1_Click);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[]
            {
                this.layoutControlItem1,
                this.layoutControlItem2,
                this.layoutControlItem3,
                this.layoutControlItem7
            });
            this.layoutControlGroup1.Location = new Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new Size(266, 306);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.categoriescomboBoxEdit;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new Point(0, 0);
            this.layoutControlItem1.MaxSize = new Size(0, 24);
            this.layoutControlItem1.MinSize = new Size(54, 24);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new Size(204, 26);
            this.layoutControlItem1.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.reportslistBoxControl;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new Point(0, 26);
            this.layoutControlItem2.MinSize = new Size(54, 20);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new Size(266, 195);
            this.layoutControlItem2.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.reportradioGroup;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new Point(0, 221);
            this.layoutControlItem3.MinSize = new Size(54, 29);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new Size(266, 85);
            this.layoutControlItem3.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem3.Text = "layoutControlItem3";
            this.layoutControlItem3.TextSize = new Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.butRefresh;
            this.layoutControlItem7.CustomizationFormText = "layoutControlItem7";
            this.layoutControlItem7.Location = new Point(204, 0);
            this.layoutControlItem7.MaxSize = new Size(0, 26);
            this.layoutControlItem7.MinSize = new Size(53, 26);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new Size(62, 26);
            this.layoutControlItem7.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem7.Text = "layoutControlItem7";
            this.layoutControlItem7.TextSize = new Size(0, 0);
            this.layoutControlItem7.TextToControlDistance = 0;
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControl2
            // 
            this.layoutControl2.Controls.Add(this.includeDisposalInfocheckEdit);
            this.layoutControl2.Controls.Add(this.includePhotocheckEdit);
            this.layoutControl2.Controls.Add(this.generateButton);
            this.layoutControl2.Controls.Add(this.includeMDListcheckEdit);
            this.layoutControl2.Dock = DockStyle.Bottom;
            this.layoutControl2.Location = new Point(0, 306);
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(770, 275, 250, 350);
            this.layoutControl2.Root = this.layoutControlGroup2;
            this.layoutControl2.Size = new Size(267, 102);
            this.layoutControl2.TabIndex = 1;
            this.layoutControl2.Text = "layoutControl2";
            // 
            // includeDisposalInfocheckEdit
            // 
            this.includeDisposalInfocheckEdit.EditValue = true;
            this.includeDisposalInfocheckEdit.Location = new Point(2, 48);
            this.includeDisposalInfocheckEdit.Name = "includeDisposalInfocheckEdit";
            this.includeDisposalInfocheckEdit.Properties.Caption = "Include DisposalInfo";
            this.includeDisposalInfocheckEdit.Size = new Size(263, 19);
            this.includeDisposalInfocheckEdit.StyleController = this.layoutControl2;
            this.includeDisposalInfocheckEdit.TabIndex = 13;
            this.includeDisposalInfocheckEdit.CheckedChanged += new EventHandler(this.includeDisposalInfocheckEdit_CheckedChanged);
            // 
            // includePhotocheckEdit
            // 
            this.includePhotocheckEdit.EditValue = true;
            this.includePhotocheckEdit.Location = new Point(2, 25);
            this.includePhotocheckEdit.Name = "includePhotocheckEdit";
            this.includePhotocheckEdit.Properties.Caption = "Include Photos";
            this.includePhotocheckEdit.Size = new Size(263, 19);
            this.includePhotocheckEdit.StyleController = this.layoutControl2;
            this.includePhotocheckEdit.TabIndex = 12;
            this.includePhotocheckEdit.CheckedChanged += new EventHandler(this.includePhotocheckEdit_CheckedChanged);
            // 
            // generateButton
            // 
            this.generateButton.Location = new Point(209, 74);
            this.generateButton.Name = "generateButton";
            this.generateButton.Size = new Size(56, 26);
            this.generateButton.StyleController = this.layoutControl2;
            this.generateButton.TabIndex = 10;
            this.generateButton.Text = "Generate";
            this.generateButton.Click += new EventHandler(this.generateButton_Click);
            // 
            // includeMDListcheckEdit
            // 
            this.includeMDListcheckEdit.EditValue = true;
            this.includeMDListcheckEdit.Location = new Point(2, 2);
            this.includeMDListcheckEdit.Name = "includeMDListcheckEdit";
            this.includeMDListcheckEdit.Properties.Caption = "Include MDList";
            this.includeMDListcheckEdit.Size = new Size(263, 19);
            this.includeMDListcheckEdit.StyleController = this.layoutControl2;
            this.includeMDListcheckEdit.TabIndex = 13;
            this.includeMDListcheckEdit.CheckedChanged += new EventHandler(this.includeMDListcheckEdit_CheckedChanged);
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CustomizationFormText = "layoutControlGroup2";
            this.layoutControlGroup2.EnableIndentsWithoutBorders = DefaultBoolean.True;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new BaseLayoutItem[]
            {
                this.layoutControlItem4,
                this.layoutControlItem6,
                this.emptySpaceItem2,
                this.layoutControlItem8,
                this.layoutControlItem5
            });
            this.layoutControlGroup2.Location = new Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup2.Size = new Size(267, 102);
            this.layoutControlGroup2.Text = "layoutControlGroup2";
            this.layoutControlGroup2.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.includeMDListcheckEdit;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new Point(0, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new Size(267, 23);
            this.layoutControlItem4.Text = "layoutControlItem4";
            this.layoutControlItem4.TextSize = new Size(0, 0);
            this.layoutControlItem4.TextToControlDistance = 0;
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.includePhotocheckEdit;
            this.layoutControlItem6.CustomizationFormText = "layoutControlItem6";
            this.layoutControlItem6.Location = new Point(0, 23);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new Size(267, 23);
            this.layoutControlItem6.Text = "layoutControlItem6";
            this.layoutControlItem6.TextSize = new Size(0, 0);
            this.layoutControlItem6.TextToControlDistance = 0;
            this.layoutControlItem6.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new Point(0, 72);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new Size(207, 30);
            this.emptySpaceItem2.Text = "emptySpaceItem2";
            this.emptySpaceItem2.TextSize = new Size(0, 0);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.includeDisposalInfocheckEdit;
            this.layoutControlItem8.CustomizationFormText = "layoutControlItem8";
            this.layoutControlItem8.Location = new Point(0, 46);
            this.layoutControlItem8.MinSize = new Size(98, 23);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new Size(267, 26);
            this.layoutControlItem8.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem8.Text = "layoutControlItem8";
            this.layoutControlItem8.TextSize = new Size(0, 0);
            this.layoutControlItem8.TextToControlDistance = 0;
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.generateButton;
            this.layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            this.layoutControlItem5.Location = new Point(207, 72);
            this.layoutControlItem5.MinSize = new Size(60, 26);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new Size(60, 30);
            this.layoutControlItem5.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem5.Text = "layoutControlItem5";
            this.layoutControlItem5.TextSize = new Size(0, 0);
            this.layoutControlItem5.TextToControlDistance = 0;
            this.layoutControlItem5.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new Point(0, 46);
            this.emptySpaceItem1.MaxSize = new Size(0, 26);
            this.emptySpaceItem1.MinSize = new Size(10, 26);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new Size(58, 26);
            this.emptySpaceItem1.SizeConstraintsType = SizeConstraintsType.Custom;
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new Size(0, 0);
            // 
            // CustomReportBaseControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl2);
            this.Controls.Add(this.layoutControl1);
            this.Name = "CustomReportBaseControl";
            this.Size = new Size(267, 408);
            ((ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)(this.reportradioGroup.Properties)).EndInit();
            ((ISupportInitialize)(this.categoriescomboBoxEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.reportslistBoxControl)).EndInit();
            ((ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((ISupportInitialize)(this.layoutControl2)).EndInit();
            this.layoutControl2.ResumeLayout(false);
            ((ISupportInitialize)(this.includeDisposalInfocheckEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.includePhotocheckEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.includeMDListcheckEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
