/*
 * Shows work items, filtered from a caller's collection, in a pivot grid that groups rows by asset
 * category, work activity and hierarchy and summarises response time, item count and performance
 * achieved. The public constructor swaps the designer's collection for the filtered one and
 * rebinds the grid. The display-text handler rewrites the achieved rate as a percentage of the
 * item count, and response-time ticks as day and hour text. Double-clicking a cell opens a modal
 * detail form over that cell's drill-down records.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Cysalix.Controls.GridControlExport;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraPivotGrid;
using DevExpress.Xpo;
using MyData.Components.Control;
using MyData.MyWork.Entity.XPO;
using MyData.MyWork.Toolkit;

#endregion

namespace MyData.MyWork.Reports.WorkReport
{
  public class PerformanceReportPivotTableForm : MyDataBaseForm
  {
    private IContainer components;
    private PivotGridControl pivotGridControl1;
    private UnitOfWork unitOfWork;
    private XPCollection xpCollection;
    private PivotGridField fieldAttachedAssetAssetCategory;
    private PivotGridField fieldAttachedAssetHierarchy;
    private PivotGridField fieldLocalPriorityFactor;
    private PivotGridField fieldResponseTimeMax;
    private PivotGridField fieldActualWorkActivity;
    private PivotGridField fieldResponstTimeAvg;
    private PivotGridField fieldID;
    private PivotGridField fieldPerformanceAchieved1;
    private PivotGridField fieldPerformanceAchieved;
    private SimpleButton closeButton;
    private SaveFileDialog saveFileDialog1;
    private LayoutControl layoutControl1;
    private LayoutControlGroup layoutControlGroup1;
    private LayoutControlItem layoutControlItem1;
    private LayoutControlItem layoutControlItem3;
    private EmptySpaceItem emptySpaceItem1;
    private ExportToDropDownButton exportToDropDownButton1;
    private LayoutControlItem layoutControlItem4;
    private SimpleLabelItem simpleLabelItem1;
    private PivotGridField fieldDefectName;

    private PerformanceReportPivotTableForm()
    {
      InitializeComponent();
    }

    public PerformanceReportPivotTableForm(XPCollection baseCollection, CriteriaOperator co)
      : this()
    {
      // The designer-built collection is replaced by one drawn from the caller's collection under
      // the given criteria, so the grid must be pointed at the new one.
      xpCollection = new XPCollection(baseCollection, co);
      pivotGridControl1.DataSource = xpCollection;
      saveFileDialog1.Title = "Microsoft Excel Document";
      saveFileDialog1.Filter = "Microsoft Excel|*.xls";
    }

    private void pivotGridControl1_CustomUnboundFieldData(object sender, CustomFieldDataEventArgs e)
    {
    }

    private void pivotGridControl1_CustomCellDisplayText(object sender, PivotCellDisplayTextEventArgs e)
    {
      if (e == null || e.Value == null) return;
      if (e.DataField == fieldPerformanceAchieved1)
      {
        // The denominator is the item count for the same cell, since fieldID counts IDs; for
        // example, a summary of 7 over 20 items shows 35.00%, and a zero count shows 0.00%.
        decimal denominator = Convert.ToDecimal(e.GetCellValue(fieldID));
        decimal value = denominator == 0 ? 0 : Convert.ToDecimal(e.Value)*100/denominator;
        e.DisplayText = string.Format("{0}%", value.ToString("N2"));
      }
      if (e.DataField == fieldResponstTimeAvg || e.DataField == fieldResponseTimeMax)
      {
        // Both response-time fields summarise ResponseTimeTimeSpan.Ticks, and the average may be
        // fractional, so the value is read as a double and converted to whole ticks; 36 hours
        // gives 1 day and 12 hours, and minutes are dropped.
        double lnTicks = Convert.ToDouble((e.Value.ToString()));
        long ticks = Convert.ToInt64((lnTicks));
        var ts = new TimeSpan(ticks);
        e.DisplayText = MyWorkUtility.GetTimeSpanDescription(ts.Days, ts.Hours);
      }
    }

    private void closeButton_Click(object sender, EventArgs e)
    {
      Close();
    }

    private void pivotGridControl1_CellDoubleClick(object sender, PivotCellEventArgs e)
    {
      var baseCollection = e.CreateDrillDownDataSource();
      var reportForm = new PerformanceReportDetailReportForm(baseCollection, Text);
      reportForm.ShowDialog(this);
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      components = new Container();
      var resources = new ComponentResourceManager(typeof(PerformanceReportPivotTableForm));
      unitOfWork = new UnitOfWork(components);
      saveFileDialog1 = new SaveFileDialog();
      layoutControl1 = new LayoutControl();
      exportToDropDownButton1 = new ExportToDropDownButton();
      pivotGridControl1 = new PivotGridControl();
      xpCollection = new XPCollection(components);
      fieldAttachedAssetAssetCategory = new PivotGridField();
      fieldAttachedAssetHierarchy = new PivotGridField();
      fieldLocalPriorityFactor = new PivotGridField();
      fieldDefectName = new PivotGridField();
      fieldResponseTimeMax = new PivotGridField();
      fieldResponstTimeAvg = new PivotGridField();
      fieldActualWorkActivity = new PivotGridField();
      fieldID = new PivotGridField();
      fieldPerformanceAchieved = new PivotGridField();
      fieldPerformanceAchieved1 = new PivotGridField();
      closeButton = new SimpleButton();
      layoutControlGroup1 = new LayoutControlGroup();
      layoutControlItem1 = new LayoutControlItem();
      layoutControlItem3 = new LayoutControlItem();
      emptySpaceItem1 = new EmptySpaceItem();
      layoutControlItem4 = new LayoutControlItem();
      simpleLabelItem1 = new SimpleLabelItem();
      ((ISupportInitialize) unitOfWork).BeginInit();
      ((ISupportInitialize) layoutControl1).BeginInit();
      layoutControl1.SuspendLayout();
      ((ISupportInitialize) pivotGridControl1).BeginInit();
      ((ISupportInitialize) xpCollection).BeginInit();
      ((ISupportInitialize) layoutControlGroup1).BeginInit();
      ((ISupportInitialize) layoutControlItem1).BeginInit();
      ((ISupportInitialize) layoutControlItem3).BeginInit();
      ((ISupportInitialize) emptySpaceItem1).BeginInit();
      ((ISupportInitialize) layoutControlItem4).BeginInit();
      ((ISupportInitialize) simpleLabelItem1).BeginInit();
      SuspendLayout();
      //
      // unitOfWork
      //
      unitOfWork.IsObjectModifiedOnNonPersistentPropertyChange = null;
      unitOfWork.TrackPropertiesModifications = false;
      //
      // layoutControl1
      //
      layoutControl1.Controls.Add(exportToDropDownButton1);
      layoutControl1.Controls.Add(pivotGridControl1);
      layoutControl1.Controls.Add(closeButton);
      layoutControl1.Dock = DockStyle.Fill;
      layoutControl1.Location = new Point(0, 0);
      layoutControl1.Name = "layoutControl1";
      layoutControl1.Root = layoutControlGroup1;
      layoutControl1.Size = new Size(939, 552);
      layoutControl1.TabIndex = 3;
      layoutControl1.Text = "layoutControl1";
      //
      // exportToDropDownButton1
      //
      exportToDropDownButton1.Location = new Point(620, 518);
      exportToDropDownButton1.Name = "exportToDropDownButton1";
      exportToDropDownButton1.Orientation = true;
      exportToDropDownButton1.PivotGridControl = pivotGridControl1;
      exportToDropDownButton1.Size = new Size(166, 22);
      exportToDropDownButton1.StyleController = layoutControl1;
      exportToDropDownButton1.TabIndex = 4;
      exportToDropDownButton1.Text = "Print and Export to...";
      exportToDropDownButton1.UseNativeFormat = false;
      //
      // pivotGridControl1
      //
      pivotGridControl1.Appearance.Cell.BackColor = Color.White;
      pivotGridControl1.Appearance.Cell.Options.UseBackColor = true;
      pivotGridControl1.Appearance.FieldValueGrandTotal.BackColor = Color.LightSkyBlue;
      pivotGridControl1.Appearance.FieldValueGrandTotal.Options.UseBackColor = true;
      pivotGridControl1.Appearance.GrandTotalCell.BackColor = Color.LightYellow;
      pivotGridControl1.Appearance.GrandTotalCell.Options.UseBackColor = true;
      pivotGridControl1.Cursor = Cursors.Default;
      pivotGridControl1.DataSource = xpCollection;
      pivotGridControl1.Fields.AddRange(new[]
      {
        fieldAttachedAssetAssetCategory,
        fieldAttachedAssetHierarchy,
        fieldLocalPriorityFactor,
        fieldDefectName,
        fieldResponseTimeMax,
        fieldResponstTimeAvg,
        fieldActualWorkActivity,
        fieldID,
        fieldPerformanceAchieved,
        fieldPerformanceAchieved1
      });
      pivotGridControl1.Location = new Point(12, 29);
      pivotGridControl1.Name = "pivotGridControl1";
      pivotGridControl1.OptionsBehavior.ApplyBestFitOnFieldDragging = true;
      pivotGridControl1.OptionsPrint.PrintColumnHeaders = DefaultBoolean.True;
      pivotGridControl1.OptionsPrint.PrintDataHeaders = DefaultBoolean.False;
      pivotGridControl1.OptionsPrint.PrintFilterHeaders = DefaultBoolean.False;
      pivotGridControl1.OptionsView.ColumnTotalsLocation = PivotTotalsLocation.Near;
      pivotGridControl1.OptionsView.RowTotalsLocation = PivotRowTotalsLocation.Near;
      pivotGridControl1.Size = new Size(915, 485);
      pivotGridControl1.TabIndex = 0;
      pivotGridControl1.CustomUnboundFieldData += pivotGridControl1_CustomUnboundFieldData;
      pivotGridControl1.CustomCellDisplayText += pivotGridControl1_CustomCellDisplayText;
      pivotGridControl1.CellDoubleClick += pivotGridControl1_CellDoubleClick;
      //
      // xpCollection
      //
      xpCollection.DisplayableProperties = resources.GetString("xpCollection.DisplayableProperties");
      xpCollection.ObjectType = typeof (WorkItem);
      xpCollection.Session = unitOfWork;
      //
      // fieldAttachedAssetAssetCategory
      //
      fieldAttachedAssetAssetCategory.Area = PivotArea.RowArea;
      fieldAttachedAssetAssetCategory.AreaIndex = 0;
      fieldAttachedAssetAssetCategory.Caption = "Category";
      fieldAttachedAssetAssetCategory.FieldName = "AttachedAsset.AssetCategoryLabel";
      fieldAttachedAssetAssetCategory.Name = "fieldAttachedAssetAssetCategory";
      //
      // fieldAttachedAssetHierarchy
      //
      fieldAttachedAssetHierarchy.Area = PivotArea.RowArea;
      fieldAttachedAssetHierarchy.AreaIndex = 2;
      fieldAttachedAssetHierarchy.Caption = "Hierarchy";
      fieldAttachedAssetHierarchy.FieldName = "AttachedAsset.Hierarchy";
      fieldAttachedAssetHierarchy.Name = "fieldAttachedAssetHierarchy";
      //
      // fieldLocalPriorityFactor
      //
      fieldLocalPriorityFactor.AreaIndex = 0;
      fieldLocalPriorityFactor.Caption = "Local Priority Factor";
      fieldLocalPriorityFactor.FieldName = "LocalPriorityFactor";
      fieldLocalPriorityFactor.Name = "fieldLocalPriorityFactor";
      //
      // fieldDefectName
      //
      fieldDefectName.AreaIndex = 1;
      fieldDefectName.Caption = "Defect Type";
      fieldDefectName.FieldName = "DefectName";
      fieldDefectName.Name = "fieldDefectName";
      //
      // fieldResponseTimeMax
      //
      fieldResponseTimeMax.Area = PivotArea.DataArea;
      fieldResponseTimeMax.AreaIndex = 0;
      fieldResponseTimeMax.Caption = "Response Time";
      fieldResponseTimeMax.FieldName = "ResponseTimeTimeSpan.Ticks";
      fieldResponseTimeMax.GrandTotalCellFormat.FormatString = "d";
      fieldResponseTimeMax.GrandTotalCellFormat.FormatType = FormatType.DateTime;
      fieldResponseTimeMax.Name = "fieldResponseTimeMax";
      fieldResponseTimeMax.Options.ShowSummaryTypeName = true;
      fieldResponseTimeMax.SummaryType = DevExpress.Data.PivotGrid.PivotSummaryType.Max;
      fieldResponseTimeMax.Width = 143;
      //
      // fieldResponstTimeAvg
      //
      fieldResponstTimeAvg.Area = PivotArea.DataArea;
      fieldResponstTimeAvg.AreaIndex = 1;
      fieldResponstTimeAvg.Caption = "Response Time";
      fieldResponstTimeAvg.FieldName = "ResponseTimeTimeSpan.Ticks";
      fieldResponstTimeAvg.GrandTotalCellFormat.FormatString = "d";
      fieldResponstTimeAvg.GrandTotalCellFormat.FormatType = FormatType.DateTime;
      fieldResponstTimeAvg.Name = "fieldResponstTimeAvg";
      fieldResponstTimeAvg.Options.ShowSummaryTypeName = true;
      fieldResponstTimeAvg.SummaryType = DevExpress.Data.PivotGrid.PivotSummaryType.Average;
      fieldResponstTimeAvg.Width = 137;
      //
      // fieldActualWorkActivity
      //
      fieldActualWorkActivity.Area = PivotArea.RowArea;
      fieldActualWorkActivity.AreaIndex = 1;
      fieldActualWorkActivity.Caption = "Work Activity";
      fieldActualWorkActivity.FieldName = "ActualWorkActivity.WorkActivityName";
      fieldActualWorkActivity.Name = "fieldActualWorkActivity";
      //
      // fieldID
      //
      fieldID.Area = PivotArea.DataArea;
      fieldID.AreaIndex = 3;
      fieldID.Caption = "Total";
      fieldID.FieldName = "ID";
      fieldID.Name = "fieldID";
      fieldID.SummaryType = DevExpress.Data.PivotGrid.PivotSummaryType.Count;
      fieldID.Width = 37;
      //
      // fieldPerformanceAchieved
      //
      fieldPerformanceAchieved.Area = PivotArea.DataArea;
      fieldPerformanceAchieved.AreaIndex = 2;
      fieldPerformanceAchieved.FieldName = "PerformanceAchieved";
      fieldPerformanceAchieved.Name = "fieldPerformanceAchieved";
      fieldPerformanceAchieved.Width = 118;
      //
      // fieldPerformanceAchieved1
      //
      fieldPerformanceAchieved1.Area = PivotArea.DataArea;
      fieldPerformanceAchieved1.AreaIndex = 4;
      fieldPerformanceAchieved1.Caption = "Achieved Rate";
      fieldPerformanceAchieved1.CellFormat.FormatString = "{0:N2}%";
      fieldPerformanceAchieved1.CellFormat.FormatType = FormatType.Numeric;
      fieldPerformanceAchieved1.FieldName = "PerformanceAchieved";
      fieldPerformanceAchieved1.Name = "fieldPerformanceAchieved1";
      fieldPerformanceAchieved1.Width = 63;
      //
      // closeButton
      //
      closeButton.Location = new Point(790, 518);
      closeButton.Name = "closeButton";
      closeButton.Size = new Size(137, 22);
      closeButton.StyleController = layoutControl1;
      closeButton.TabIndex = 1;
      closeButton.Text = "Close";
      closeButton.Click += closeButton_Click;
      //
      // layoutControlGroup1
      //
      layoutControlGroup1.CustomizationFormText = "Root";
      layoutControlGroup1.Items.AddRange(new BaseLayoutItem[]
      {
        layoutControlItem1,
        layoutControlItem3,
        emptySpaceItem1,
        layoutControlItem4,
        simpleLabelItem1
      });
      layoutControlGroup1.Location = new Point(0, 0);
      layoutControlGroup1.Name = "Root";
      layoutControlGroup1.Size = new Size(939, 552);
      layoutControlGroup1.TextVisible = false;
      //
      // layoutControlItem1
      //
      layoutControlItem1.Control = pivotGridControl1;
      layoutControlItem1.CustomizationFormText = "layoutControlItem1";
      layoutControlItem1.Location = new Point(0, 17);
      layoutControlItem1.Name = "layoutControlItem1";
      layoutControlItem1.Size = new Size(919, 489);
      layoutControlItem1.TextSize = new Size(0, 0);
      layoutControlItem1.TextVisible = false;
      //
      // layoutControlItem3
      //
      layoutControlItem3.Control = closeButton;
      layoutControlItem3.CustomizationFormText = "layoutControlItem3";
      layoutControlItem3.Location = new Point(778, 506);
      layoutControlItem3.Name = "layoutControlItem3";
      layoutControlItem3.Size = new Size(141, 26);
      layoutControlItem3.TextSize = new Size(0, 0);
      layoutControlItem3.TextVisible = false;
      //
      // emptySpaceItem1
      //
      emptySpaceItem1.AllowHotTrack = false;
      emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
      emptySpaceItem1.Location = new Point(0, 506);
      emptySpaceItem1.Name = "emptySpaceItem1";
      emptySpaceItem1.Size = new Size(608, 26);
      emptySpaceItem1.TextSize = new Size(0, 0);
      //
      // layoutControlItem4
      //
      layoutControlItem4.Control = exportToDropDownButton1;
      layoutControlItem4.CustomizationFormText = "layoutControlItem4";
      layoutControlItem4.Location = new Point(608, 506);
      layoutControlItem4.Name = "layoutControlItem4";
      layoutControlItem4.Size = new Size(170, 26);
      layoutControlItem4.TextSize = new Size(0, 0);
      layoutControlItem4.TextVisible = false;
      //
      // simpleLabelItem1
      //
      simpleLabelItem1.AllowHotTrack = false;
      simpleLabelItem1.CustomizationFormText = "Note: Double click cells to get detailed drill down data";
      simpleLabelItem1.Location = new Point(0, 0);
      simpleLabelItem1.Name = "simpleLabelItem1";
      simpleLabelItem1.Size = new Size(919, 17);
      simpleLabelItem1.Text = "Note: Double click the cells to get detailed drill down data";
      simpleLabelItem1.TextSize = new Size(273, 13);
      //
      // PerformanceReportPivotTableForm
      //
      AutoScaleDimensions = new SizeF(6F, 13F);
      AutoScaleMode = AutoScaleMode.Font;
      ClientSize = new Size(939, 552);
      Controls.Add(layoutControl1);
      Name = "PerformanceReportPivotTableForm";
      Text = "PerformanceReportPivotTableForm";
      ((ISupportInitialize) unitOfWork).EndInit();
      ((ISupportInitialize) layoutControl1).EndInit();
      layoutControl1.ResumeLayout(false);
      ((ISupportInitialize) pivotGridControl1).EndInit();
      ((ISupportInitialize) xpCollection).EndInit();
      ((ISupportInitialize) layoutControlGroup1).EndInit();
      ((ISupportInitialize) layoutControlItem1).EndInit();
      ((ISupportInitialize) layoutControlItem3).EndInit();
      ((ISupportInitialize) emptySpaceItem1).EndInit();
      ((ISupportInitialize) layoutControlItem4).EndInit();
      ((ISupportInitialize) simpleLabelItem1).EndInit();
      ResumeLayout(false);
    }
  }
}
