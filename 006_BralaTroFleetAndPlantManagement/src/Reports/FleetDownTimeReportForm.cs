/*
 * Shows fleet downtime for a chosen period in a pivot grid. The constructor keeps the asset
 * metadata and database service, builds the controls, and adds common columns to the grid. It then
 * fills the date, time and work-hour editors from its arguments and binds the grid to
 * FleetDownTimeReportHelper.GetReportData. The Load Report button runs the same query again with
 * whatever the editors now hold. The export button prints or exports the bound grid.
 */
#region USING Directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Cysalix.Controls.FilterPanel;
using Cysalix.Controls.GridControlExport;
using Cysalix.Data.Database;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Control;

using DevExpress.Utils;
using DevExpress.XtraLayout;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraPivotGrid;
using MyData.Util;

#endregion

namespace MyData.FleetAndPlantManagement.Reports
{
    public class FleetDownTimeReportForm : MyDataBaseForm
    {
        /// <summary>
        /// Kept so LoadReportData can query again with the same metadata the constructor received.
        /// </summary>
        private readonly IAssetCategoryMetadata _fleet;
        private readonly IDatabaseService _databaseService;

        public FleetDownTimeReportForm(IAssetCategoryMetadata metaData, DateTime startTime, DateTime endTime, 
            DateTime startWork, DateTime endWork, IDatabaseService databaseService)
        {          
            _fleet = metaData;
            _databaseService = databaseService;

            // Must run before any editor or grid is touched, because it is what creates them.
            InitializeComponent();

            // Runs after the designer's six fields exist, so the helper works on a fully built
            // grid.
            FleetReportColumnHelper.LoadPivotGridColumns(pivotGridControl1, metaData.DataMetadata, 
                FleetRecordConstants.FLEET_COMMON_COLUMN_LIST, metaData.DataMetadata.TableName);

            // Each bound is split into a date editor and a time editor, and the query later joins
            // them with Date.Add(TimeOfDay). For example, a start of 2011-05-25 14:30 puts
            // 2011-05-25 in dateEdit1 and 14:30 in timeEdit1, which rejoin to 2011-05-25 14:30.
            dateEdit1.DateTime = startTime;
            dateEdit2.DateTime = endTime;
            timeEdit1.Time = startTime;
            timeEdit2.Time = endTime;
            // Only TimeOfDay is read from these editors, so the date part of startWork and endWork
            // is ignored. These values replace the designer defaults of 09:00 and 17:00.
            workingHrStartTimeEdit.Time = startWork;
            workingHrEndTimeEdit.Time = endWork;            
            
            // Same call as in LoadReportData; a change to the query arguments must be made in both
            // places.
            pivotGridControl1.DataSource = FleetDownTimeReportHelper.GetReportData(metaData,
                "availabilityStatus", workingHrStartTimeEdit.Time.TimeOfDay, workingHrEndTimeEdit.Time.TimeOfDay
                ,dateEdit1.DateTime.Date.Add(timeEdit1.Time.TimeOfDay), dateEdit2.DateTime.Date.Add(timeEdit2.Time.TimeOfDay), _databaseService);


            exportToDropDownButton1.ReportExportHeader = "Fleet Down Time";
            exportToDropDownButton1.PivotGridControl = pivotGridControl1;

        }


        private void loadButton_Click(object sender, System.EventArgs e)
        {
            LoadReportData();
        }

        private void closeButton_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Reads the editors at click time, so the user's edits take effect without reopening the
        /// form.
        /// </summary>
        private void LoadReportData()
        {                       
                 pivotGridControl1.DataSource = FleetDownTimeReportHelper.GetReportData(_fleet,
                    "availabilityStatus", workingHrStartTimeEdit.Time.TimeOfDay, workingHrEndTimeEdit.Time.TimeOfDay
                    , dateEdit1.DateTime.Date.Add(timeEdit1.Time.TimeOfDay), dateEdit2.DateTime.Date.Add(timeEdit2.Time.TimeOfDay), _databaseService);
        }

        #region Windows Form Designer generated code

        private IContainer components;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private PivotGridControl pivotGridControl1;
        private LayoutControlItem layoutControlItem1;
        private PivotGridField colAssetName;
        private PivotGridControlFilterPanel pivotGridControlFilterPanel1;
        private LayoutControlItem layoutControlItem2;
        private SimpleButton simpleButton1;
        private ExportToDropDownButton exportToDropDownButton1;
        private LayoutControlItem layoutControlItem3;
        private LayoutControlItem layoutControlItem4;
        private EmptySpaceItem emptySpaceItem1;
        private PivotGridField colAssetID;
        private DateEdit dateEdit1;
        private LayoutControlItem layoutControlItem8;
        private TimeEdit timeEdit1;
        private LayoutControlItem layoutControlItem9;
        private DateEdit dateEdit2;
        private LayoutControlItem layoutControlItem11;
        private TimeEdit timeEdit2;
        private LayoutControlItem layoutControlItem12;
        private TimeEdit workingHrStartTimeEdit;
        private LabelControl labelControl6;
        private TimeEdit workingHrEndTimeEdit;
        private SimpleButton loadButton;
        private LayoutControlItem layoutControlItem5;
        private PivotGridField colStart;
        private PivotGridField colEnd;
        /// <summary>
        /// The only field in the data area. The four row fields to its left group it, and its
        /// totals are shown with two decimals ("n2").
        /// </summary>
        private PivotGridField colTotalHours;
        private PivotGridField colAvailabilityStatus;
        private LayoutControlItem layoutControlItem14;
        private LayoutControlItem layoutControlItem16;
        private LayoutControlGroup layoutControlGroup2;
        private EmptySpaceItem emptySpaceItem2;
        private EmptySpaceItem emptySpaceItem4;
        private EmptySpaceItem emptySpaceItem5;

        protected override void Dispose(bool disposing)
        {
            // The designer code never assigns components, so it may still be null here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated. Each BeginInit is matched by an EndInit after the properties are
        /// set.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new LayoutControl();
            this.loadButton = new SimpleButton();
            this.workingHrEndTimeEdit = new TimeEdit();
            this.workingHrStartTimeEdit = new TimeEdit();
            this.timeEdit2 = new TimeEdit();
            this.dateEdit2 = new DateEdit();
            this.timeEdit1 = new TimeEdit();
            this.dateEdit1 = new DateEdit();
            this.simpleButton1 = new SimpleButton();
            this.exportToDropDownButton1 = new ExportToDropDownButton();
            this.pivotGridControl1 = new PivotGridControl();
            this.colAssetID = new PivotGridField();
            this.colAssetName = new PivotGridField();
            this.colStart = new PivotGridField();
            this.colEnd = new PivotGridField();
            this.colAvailabilityStatus = new PivotGridField();
            this.colTotalHours = new PivotGridField();
            this.pivotGridControlFilterPanel1 = new PivotGridControlFilterPanel();
            this.labelControl6 = new LabelControl();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.layoutControlItem1 = new LayoutControlItem();
            this.layoutControlItem3 = new LayoutControlItem();
            this.layoutControlItem4 = new LayoutControlItem();
            this.layoutControlItem2 = new LayoutControlItem();
            this.emptySpaceItem1 = new EmptySpaceItem();
            this.layoutControlItem8 = new LayoutControlItem();
            this.layoutControlItem9 = new LayoutControlItem();
            this.layoutControlItem11 = new LayoutControlItem();
            this.layoutControlItem12 = new LayoutControlItem();
            this.layoutControlItem5 = new LayoutControlItem();
            this.layoutControlItem14 = new LayoutControlItem();
            this.layoutControlItem16 = new LayoutControlItem();
            this.layoutControlGroup2 = new LayoutControlGroup();
            this.emptySpaceItem2 = new EmptySpaceItem();
            this.emptySpaceItem4 = new EmptySpaceItem();
            this.emptySpaceItem5 = new EmptySpaceItem();
            ((ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((ISupportInitialize)(this.workingHrEndTimeEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.workingHrStartTimeEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.timeEdit2.Properties)).BeginInit();
            ((ISupportInitialize)(this.dateEdit2.Properties.VistaTimeProperties)).BeginInit();
            ((ISupportInitialize)(this.dateEdit2.Properties)).BeginInit();
            ((ISupportInitialize)(this.timeEdit1.Properties)).BeginInit();
            ((ISupportInitialize)(this.dateEdit1.Properties.VistaTimeProperties)).BeginInit();
            ((ISupportInitialize)(this.dateEdit1.Properties)).BeginInit();
            ((ISupportInitialize)(this.pivotGridControl1)).BeginInit();
            ((ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomizationMenu = false;
            this.layoutControl1.Controls.Add(this.loadButton);
            this.layoutControl1.Controls.Add(this.workingHrEndTimeEdit);
            this.layoutControl1.Controls.Add(this.workingHrStartTimeEdit);
            this.layoutControl1.Controls.Add(this.timeEdit2);
            this.layoutControl1.Controls.Add(this.dateEdit2);
            this.layoutControl1.Controls.Add(this.timeEdit1);
            this.layoutControl1.Controls.Add(this.dateEdit1);
            this.layoutControl1.Controls.Add(this.simpleButton1);
            this.layoutControl1.Controls.Add(this.exportToDropDownButton1);
            this.layoutControl1.Controls.Add(this.pivotGridControlFilterPanel1);
            this.layoutControl1.Controls.Add(this.pivotGridControl1);
            this.layoutControl1.Controls.Add(this.labelControl6);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(1047, 128, 250, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new Size(930, 585);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "(Double cilick cells to show drill down values)";
            // 
            // loadButton
            // 
            this.loadButton.Location = new Point(783, 84);
            this.loadButton.Name = "loadButton";
            this.loadButton.Size = new Size(135, 22);
            this.loadButton.StyleController = this.layoutControl1;
            this.loadButton.TabIndex = 10;
            this.loadButton.Text = "Load Report";
            this.loadButton.Click += new EventHandler(this.loadButton_Click);
            // 
            // workingHrEndTimeEdit
            // 
            this.workingHrEndTimeEdit.EditValue = new DateTime(1000, 1, 1, 17, 0, 0, 0);
            this.workingHrEndTimeEdit.Location = new Point(507, 83);
            this.workingHrEndTimeEdit.Name = "workingHrEndTimeEdit";
            this.workingHrEndTimeEdit.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton()});
            this.workingHrEndTimeEdit.Size = new Size(269, 20);
            this.workingHrEndTimeEdit.StyleController = this.layoutControl1;
            this.workingHrEndTimeEdit.TabIndex = 4;
            // 
            // workingHrStartTimeEdit
            // 
            this.workingHrStartTimeEdit.EditValue = new DateTime(1000, 1, 1, 9, 0, 0, 0);
            this.workingHrStartTimeEdit.Location = new Point(72, 83);
            this.workingHrStartTimeEdit.Name = "workingHrStartTimeEdit";
            this.workingHrStartTimeEdit.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton()});
            this.workingHrStartTimeEdit.Size = new Size(223, 20);
            this.workingHrStartTimeEdit.StyleController = this.layoutControl1;
            this.workingHrStartTimeEdit.TabIndex = 4;
            // 
            // timeEdit2
            // 
            this.timeEdit2.EditValue = new DateTime(2011, 5, 25, 0, 0, 0, 0);
            this.timeEdit2.Location = new Point(299, 36);
            this.timeEdit2.Name = "timeEdit2";
            this.timeEdit2.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton()});
            this.timeEdit2.Size = new Size(188, 20);
            this.timeEdit2.StyleController = this.layoutControl1;
            this.timeEdit2.TabIndex = 4;
            // 
            // dateEdit2
            // 
            this.dateEdit2.EditValue = null;
            this.dateEdit2.Location = new Point(69, 36);
            this.dateEdit2.Name = "dateEdit2";
            this.dateEdit2.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.dateEdit2.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[] {
            new EditorButton()});
            this.dateEdit2.Size = new Size(226, 20);
            this.dateEdit2.StyleController = this.layoutControl1;
            this.dateEdit2.TabIndex = 3;
            // 
            // timeEdit1
            // 
            this.timeEdit1.EditValue = new DateTime(2011, 5, 25, 0, 0, 0, 0);
            this.timeEdit1.Location = new Point(299, 12);
            this.timeEdit1.Name = "timeEdit1";
            this.timeEdit1.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton()});
            this.timeEdit1.Size = new Size(188, 20);
            this.timeEdit1.StyleController = this.layoutControl1;
            this.timeEdit1.TabIndex = 4;
            // 
            // dateEdit1
            // 
            this.dateEdit1.EditValue = null;
            this.dateEdit1.Location = new Point(69, 12);
            this.dateEdit1.Name = "dateEdit1";
            this.dateEdit1.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.dateEdit1.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[] {
            new EditorButton()});
            this.dateEdit1.Size = new Size(226, 20);
            this.dateEdit1.StyleController = this.layoutControl1;
            this.dateEdit1.TabIndex = 3;
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new Point(797, 551);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new Size(121, 22);
            this.simpleButton1.StyleController = this.layoutControl1;
            this.simpleButton1.TabIndex = 7;
            this.simpleButton1.Text = "Close";
            this.simpleButton1.Click += new EventHandler(this.closeButton_Click);
            // 
            // exportToDropDownButton1
            // 
            this.exportToDropDownButton1.Location = new Point(672, 551);
            this.exportToDropDownButton1.Name = "exportToDropDownButton1";
            this.exportToDropDownButton1.Orientation = true;
            this.exportToDropDownButton1.PivotGridControl = this.pivotGridControl1;
            this.exportToDropDownButton1.Size = new Size(121, 22);
            this.exportToDropDownButton1.StyleController = this.layoutControl1;
            this.exportToDropDownButton1.TabIndex = 6;
            this.exportToDropDownButton1.Text = "Print or export to...";
            this.exportToDropDownButton1.UseNativeFormat = false;
            // 
            // pivotGridControl1
            // 
            this.pivotGridControl1.Cursor = Cursors.Default;
            this.pivotGridControl1.Fields.AddRange(new PivotGridField[] {
            this.colAssetID,
            this.colAssetName,
            this.colStart,
            this.colEnd,
            this.colAvailabilityStatus,
            this.colTotalHours});
            this.pivotGridControl1.Location = new Point(12, 110);
            this.pivotGridControl1.Name = "pivotGridControl1";
            this.pivotGridControl1.OLAPConnectionString = "";
            this.pivotGridControl1.OptionsView.ShowFilterHeaders = false;
            this.pivotGridControl1.Size = new Size(906, 398);
            this.pivotGridControl1.TabIndex = 4;
            // 
            // colAssetID
            // 
            this.colAssetID.Area = PivotArea.RowArea;
            this.colAssetID.AreaIndex = 0;
            this.colAssetID.Caption = "Asset ID";
            this.colAssetID.FieldName = "assetID";
            this.colAssetID.Name = "colAssetID";
            // 
            // colAssetName
            // 
            this.colAssetName.Area = PivotArea.RowArea;
            this.colAssetName.AreaIndex = 1;
            this.colAssetName.Caption = "Asset Name";
            this.colAssetName.FieldName = "assetName";
            this.colAssetName.Name = "colAssetName";
            this.colAssetName.Width = 200;
            // 
            // colStart
            // 
            this.colStart.Area = PivotArea.RowArea;
            this.colStart.AreaIndex = 2;
            this.colStart.Caption = "Start Date/Time";
            this.colStart.FieldName = "startTime";
            this.colStart.Name = "colStart";
            this.colStart.Width = 150;
            // 
            // colEnd
            // 
            this.colEnd.Area = PivotArea.RowArea;
            this.colEnd.AreaIndex = 3;
            this.colEnd.Caption = "End Date/Time";
            this.colEnd.FieldName = "endTime";
            this.colEnd.Name = "colEnd";
            this.colEnd.Width = 150;
            // 
            // colAvailabilityStatus
            // 
            this.colAvailabilityStatus.Area = PivotArea.RowArea;
            this.colAvailabilityStatus.AreaIndex = 4;
            this.colAvailabilityStatus.Caption = "Availability Status";
            this.colAvailabilityStatus.FieldName = "availabilityStatus";
            this.colAvailabilityStatus.Name = "colAvailabilityStatus";
            this.colAvailabilityStatus.Width = 200;
            // 
            // colTotalHours
            // 
            this.colTotalHours.Area = PivotArea.DataArea;
            this.colTotalHours.AreaIndex = 0;
            this.colTotalHours.Caption = "Total Hours";
            this.colTotalHours.FieldName = "totalHours";
            this.colTotalHours.Name = "colTotalHours";
            this.colTotalHours.TotalCellFormat.FormatString = "n2";
            this.colTotalHours.TotalCellFormat.FormatType = FormatType.Numeric;
            this.colTotalHours.Width = 75;
            // 
            // pivotGridControlFilterPanel1
            // 
            this.pivotGridControlFilterPanel1.Appearance.Font = new Font("Tahoma", 7F);
            this.pivotGridControlFilterPanel1.Appearance.Options.UseFont = true;
            this.pivotGridControlFilterPanel1.Location = new Point(12, 512);
            this.pivotGridControlFilterPanel1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.pivotGridControlFilterPanel1.Name = "pivotGridControlFilterPanel1";
            this.pivotGridControlFilterPanel1.PivotGridControl = this.pivotGridControl1;
            this.pivotGridControlFilterPanel1.Size = new Size(906, 35);
            this.pivotGridControlFilterPanel1.TabIndex = 5;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new Point(92, 62);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new Size(10, 13);
            this.labelControl6.StyleController = this.layoutControl1;
            this.labelControl6.TabIndex = 7;
            this.labelControl6.Text = "to";
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem8,
            this.layoutControlItem9,
            this.layoutControlItem2,
            this.layoutControlItem11,
            this.layoutControlItem12,
            this.layoutControlGroup2,
            this.emptySpaceItem1,
            this.emptySpaceItem4,
            this.layoutControlItem5,
            this.emptySpaceItem5});
            this.layoutControlGroup1.Location = new Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new Size(930, 585);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.pivotGridControl1;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new Point(0, 98);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new Size(910, 402);
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.exportToDropDownButton1;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new Point(660, 539);
            this.layoutControlItem3.MaxSize = new Size(125, 26);
            this.layoutControlItem3.MinSize = new Size(125, 26);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new Size(125, 26);
            this.layoutControlItem3.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem3.Text = "layoutControlItem3";
            this.layoutControlItem3.TextSize = new Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.simpleButton1;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new Point(785, 539);
            this.layoutControlItem4.MaxSize = new Size(125, 26);
            this.layoutControlItem4.MinSize = new Size(125, 26);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new Size(125, 26);
            this.layoutControlItem4.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem4.Text = "layoutControlItem4";
            this.layoutControlItem4.TextSize = new Size(0, 0);
            this.layoutControlItem4.TextToControlDistance = 0;
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.pivotGridControlFilterPanel1;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new Point(0, 500);
            this.layoutControlItem2.MaxSize = new Size(0, 39);
            this.layoutControlItem2.MinSize = new Size(104, 39);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new Size(910, 39);
            this.layoutControlItem2.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new Point(479, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new Size(292, 48);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new Size(0, 0);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.dateEdit1;
            this.layoutControlItem8.CustomizationFormText = "layoutControlItem8";
            this.layoutControlItem8.Location = new Point(0, 0);
            this.layoutControlItem8.MaxSize = new Size(287, 24);
            this.layoutControlItem8.MinSize = new Size(287, 24);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new Size(287, 24);
            this.layoutControlItem8.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem8.Text = "Start Time:";
            this.layoutControlItem8.TextSize = new Size(53, 13);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.timeEdit1;
            this.layoutControlItem9.CustomizationFormText = "layoutControlItem9";
            this.layoutControlItem9.Location = new Point(287, 0);
            this.layoutControlItem9.MaxSize = new Size(192, 24);
            this.layoutControlItem9.MinSize = new Size(192, 24);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new Size(192, 24);
            this.layoutControlItem9.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem9.Text = "layoutControlItem9";
            this.layoutControlItem9.TextSize = new Size(0, 0);
            this.layoutControlItem9.TextToControlDistance = 0;
            this.layoutControlItem9.TextVisible = false;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.dateEdit2;
            this.layoutControlItem11.CustomizationFormText = "End Time:";
            this.layoutControlItem11.Location = new Point(0, 24);
            this.layoutControlItem11.MaxSize = new Size(287, 24);
            this.layoutControlItem11.MinSize = new Size(287, 24);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new Size(287, 24);
            this.layoutControlItem11.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem11.Text = "End Time:";
            this.layoutControlItem11.TextSize = new Size(53, 13);
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.timeEdit2;
            this.layoutControlItem12.CustomizationFormText = "layoutControlItem12";
            this.layoutControlItem12.Location = new Point(287, 24);
            this.layoutControlItem12.MaxSize = new Size(192, 24);
            this.layoutControlItem12.MinSize = new Size(192, 24);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new Size(192, 24);
            this.layoutControlItem12.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem12.Text = "layoutControlItem12";
            this.layoutControlItem12.TextSize = new Size(0, 0);
            this.layoutControlItem12.TextToControlDistance = 0;
            this.layoutControlItem12.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.loadButton;
            this.layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            this.layoutControlItem5.Location = new Point(771, 72);
            this.layoutControlItem5.MaxSize = new Size(139, 26);
            this.layoutControlItem5.MinSize = new Size(139, 26);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new Size(139, 26);
            this.layoutControlItem5.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem5.Text = "layoutControlItem5";
            this.layoutControlItem5.TextSize = new Size(0, 0);
            this.layoutControlItem5.TextToControlDistance = 0;
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.workingHrStartTimeEdit;
            this.layoutControlItem14.CustomizationFormText = "layoutControlItem14";
            this.layoutControlItem14.Location = new Point(0, 0);
            this.layoutControlItem14.MaxSize = new Size(284, 24);
            this.layoutControlItem14.MinSize = new Size(284, 24);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new Size(284, 24);
            this.layoutControlItem14.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem14.Text = "from:";
            this.layoutControlItem14.TextSize = new Size(53, 13);
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.workingHrEndTimeEdit;
            this.layoutControlItem16.CustomizationFormText = "layoutControlItem16";
            this.layoutControlItem16.Location = new Point(478, 0);
            this.layoutControlItem16.MaxSize = new Size(287, 24);
            this.layoutControlItem16.MinSize = new Size(287, 24);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new Size(287, 24);
            this.layoutControlItem16.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem16.Text = "to:";
            this.layoutControlItem16.TextAlignMode = TextAlignModeItem.AutoSize;
            this.layoutControlItem16.TextSize = new Size(14, 13);
            this.layoutControlItem16.TextToControlDistance = 0;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CustomizationFormText = "Work-hours";
            this.layoutControlGroup2.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem14,
            this.layoutControlItem16,
            this.emptySpaceItem2});
            this.layoutControlGroup2.Location = new Point(0, 48);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup2.Size = new Size(771, 50);
            this.layoutControlGroup2.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup2.Text = "Work-hours";
            this.layoutControlGroup2.TextLocation = Locations.Default;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new Point(284, 0);
            this.emptySpaceItem2.MaxSize = new Size(194, 24);
            this.emptySpaceItem2.MinSize = new Size(194, 24);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new Size(194, 24);
            this.emptySpaceItem2.SizeConstraintsType = SizeConstraintsType.Custom;
            this.emptySpaceItem2.Text = "emptySpaceItem2";
            this.emptySpaceItem2.TextSize = new Size(0, 0);
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.CustomizationFormText = "emptySpaceItem4";
            this.emptySpaceItem4.Location = new Point(771, 0);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new Size(139, 72);
            this.emptySpaceItem4.Text = "emptySpaceItem4";
            this.emptySpaceItem4.TextSize = new Size(0, 0);
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.AllowHotTrack = false;
            this.emptySpaceItem5.CustomizationFormText = "emptySpaceItem5";
            this.emptySpaceItem5.Location = new Point(0, 539);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new Size(660, 26);
            this.emptySpaceItem5.Text = "emptySpaceItem5";
            this.emptySpaceItem5.TextSize = new Size(0, 0);
            // 
            // FleetDownTimeReportForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(930, 585);
            this.Controls.Add(this.layoutControl1);
            this.Name = "FleetDownTimeReportForm";
            this.Text = "Fleet Downtime Report ";
            ((ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.layoutControl1.PerformLayout();
            ((ISupportInitialize)(this.workingHrEndTimeEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.workingHrStartTimeEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.timeEdit2.Properties)).EndInit();
            ((ISupportInitialize)(this.dateEdit2.Properties.VistaTimeProperties)).EndInit();
            ((ISupportInitialize)(this.dateEdit2.Properties)).EndInit();
            ((ISupportInitialize)(this.timeEdit1.Properties)).EndInit();
            ((ISupportInitialize)(this.dateEdit1.Properties.VistaTimeProperties)).EndInit();
            ((ISupportInitialize)(this.dateEdit1.Properties)).EndInit();
            ((ISupportInitialize)(this.pivotGridControl1)).EndInit();
            ((ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
