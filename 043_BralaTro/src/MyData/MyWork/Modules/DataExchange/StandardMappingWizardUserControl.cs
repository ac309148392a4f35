/*
 * Shows a wizard page where source table columns are mapped onto import fields, with a preview of
 * the source data beside the mapping. SetMappingData must be called before the other members,
 * because it stores the details and table that validation and auto-mapping read later.
 * DoValidation checks the mapping and, on failure, fills the error grid and moves the splitter so
 * the grid can be seen. Clicking an error row focuses the matching cell in the preview.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Cysalix.Common.Util;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using Cysalix.Controls.DataExchange.ITableViewer;
using Cysalix.DataExchange.Core;
using Cysalix.DataExchange.Core.Util;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using System.Drawing;
using Point = System.Drawing.Point;

namespace MyData.MyWork.Modules.DataExchange
{
    public class StandardMappingWizardUserControl : XtraUserControl
    {
        #region PRIVATE fields

        /// <summary>
        /// Set by SetMappingData; DoValidation validates its MappingDetails.
        /// </summary>
        private TransformationDetails transformationDetails;
        /// <summary>
        /// Source table looked up by name, shown in the preview and passed to auto-mapping.
        /// </summary>
        private ITable _exportTable;

        #endregion

        private IContainer components;
        private LayoutControl layoutControl1;
        private SimpleButton buttonAutoMap;
        private SplitContainerControl splitContainerControl1;
        private GroupControl groupControl1;
        private ITableViewerUserControl iTableViewerUserControl1;
        private GroupControl groupControl2;
        private GridControl validationErrorGridControl;
        private GridView validationResultGridView;
        private GridColumn colErrorColumn;
        private GridColumn colErrorMessage;
        private PanelControl panelControl1;
        private MarqueeProgressBarControl marqueeProgressBarControl;
        private LabelControl validationProcessLabelControl;
        private MappingGridsXtraScrollableUserControl mappingGridsXtraScrollableUserControl1;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlItem layoutControlItem2;
        private LayoutControlItem layoutControlItem1;
        private EmptySpaceItem emptySpaceItem1;
        private LayoutControlItem layoutControlItem3;
        private SimpleButton buttonUnmap;
        private LayoutControlItem layoutControlItem4;

        public StandardMappingWizardUserControl()
        {
            InitializeComponent();
            // Starts the error grid empty, so no results show before the first validation.
            validationErrorGridControl.DataSource = null;
        }

        /// <summary>
        /// The table is looked up by tableName in the export strategy's container. The mapping
        /// control then gets the details, its grid built from importStrategy, and the source
        /// columns, in that order.
        /// </summary>
        internal void SetMappingData(IDataContainerExchangeStrategy exportStrategy,WorkItemImportStrategy importStrategy,string tableName, TransformationDetails details)
        {
            transformationDetails = details;
            _exportTable = exportStrategy.DataContainer[tableName];
            iTableViewerUserControl1.Table = _exportTable;

            mappingGridsXtraScrollableUserControl1.SetTransformationDetails(details);
            mappingGridsXtraScrollableUserControl1.GenerateMappingGridGui(importStrategy);
            mappingGridsXtraScrollableUserControl1.SetMappingData(_exportTable.Columns);
        }

        private void validationResultGridView_Click(object sender, EventArgs e)
        {
            var err = validationResultGridView.GetRow(validationResultGridView.FocusedRowHandle) as TransformationError;
            // Errors without a Row have no cell to focus, so the click does nothing.
            if (err == null || err.Row == null)
                return;

            iTableViewerUserControl1.FocusCell(err.Row, err.Column);
        }

        internal bool DoValidation()
        {
            // An empty result means the mapping passed.
            var errors = transformationDetails.MappingDetails.Validate();

            // On failure the errors become the grid's data source, and the update is wrapped in
            // BeginUpdate/EndUpdate.
            if (errors.Count() > 0)
            {
                validationErrorGridControl.BeginUpdate();
                validationErrorGridControl.DataSource = errors;
                validationErrorGridControl.RefreshDataSource();
                validationErrorGridControl.EndUpdate();
                // The designer puts the splitter at 486 of 513, which leaves the results panel
                // almost empty. Half of the client height, for example 513 / 2 = 256, opens it to
                // about half.
                splitContainerControl1.SplitterPosition = splitContainerControl1.ClientSize.Height / 2;
                return false;
            }
            else
            {
                return true;
            }
        }

        private void buttonUnmap_Click(object sender, EventArgs e)
        {
            mappingGridsXtraScrollableUserControl1.UnMapAll();
        }

        private void buttonAutoMap_Click(object sender, EventArgs e)
        {
            // Reads _exportTable, so SetMappingData must already have run.
            mappingGridsXtraScrollableUserControl1.AutoMapAll(_exportTable.Columns);
        }

        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit dispose.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.layoutControl1 = new LayoutControl();
            this.buttonUnmap = new SimpleButton();
            this.buttonAutoMap = new SimpleButton();
            this.splitContainerControl1 = new SplitContainerControl();
            this.groupControl1 = new GroupControl();
            this.iTableViewerUserControl1 = new ITableViewerUserControl();
            this.groupControl2 = new GroupControl();
            this.validationErrorGridControl = new GridControl();
            this.validationResultGridView = new GridView();
            this.colErrorColumn = new GridColumn();
            this.colErrorMessage = new GridColumn();
            this.panelControl1 = new PanelControl();
            this.marqueeProgressBarControl = new MarqueeProgressBarControl();
            this.validationProcessLabelControl = new LabelControl();
            this.mappingGridsXtraScrollableUserControl1 = new MappingGridsXtraScrollableUserControl();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.layoutControlItem2 = new LayoutControlItem();
            this.layoutControlItem1 = new LayoutControlItem();
            this.emptySpaceItem1 = new EmptySpaceItem();
            this.layoutControlItem3 = new LayoutControlItem();
            this.layoutControlItem4 = new LayoutControlItem();
            ((ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((ISupportInitialize)(this.validationErrorGridControl)).BeginInit();
            ((ISupportInitialize)(this.validationResultGridView)).BeginInit();
            ((ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((ISupportInitialize)(this.marqueeProgressBarControl.Properties)).BeginInit();
            ((ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.buttonUnmap);
            this.layoutControl1.Controls.Add(this.buttonAutoMap);
            this.layoutControl1.Controls.Add(this.splitContainerControl1);
            this.layoutControl1.Controls.Add(this.mappingGridsXtraScrollableUserControl1);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsView.UseDefaultDragAndDropRendering = false;
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new Size(984, 517);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // buttonUnmap
            // 
            this.buttonUnmap.Location = new Point(222, 493);
            this.buttonUnmap.Name = "buttonUnmap";
            this.buttonUnmap.Size = new Size(78, 22);
            this.buttonUnmap.StyleController = this.layoutControl1;
            this.buttonUnmap.TabIndex = 7;
            this.buttonUnmap.Text = "Unmap All";
            this.buttonUnmap.Click += new EventHandler(this.buttonUnmap_Click);
            // 
            // buttonAutoMap
            // 
            this.buttonAutoMap.Location = new Point(144, 493);
            this.buttonAutoMap.Name = "buttonAutoMap";
            this.buttonAutoMap.Size = new Size(74, 22);
            this.buttonAutoMap.StyleController = this.layoutControl1;
            this.buttonAutoMap.TabIndex = 6;
            this.buttonAutoMap.Text = "Auto Map All";
            this.buttonAutoMap.Click += new EventHandler(this.buttonAutoMap_Click);
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Horizontal = false;
            this.splitContainerControl1.Location = new Point(304, 2);
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.groupControl1);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            this.splitContainerControl1.Panel2.Controls.Add(this.groupControl2);
            this.splitContainerControl1.Panel2.Controls.Add(this.panelControl1);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new Size(678, 513);
            this.splitContainerControl1.SplitterPosition = 486;
            this.splitContainerControl1.TabIndex = 5;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.iTableViewerUserControl1);
            this.groupControl1.Dock = DockStyle.Fill;
            this.groupControl1.Location = new Point(0, 0);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new Size(678, 486);
            this.groupControl1.TabIndex = 3;
            this.groupControl1.Text = "Source Data Preview";
            // 
            // iTableViewerUserControl1
            // 
            this.iTableViewerUserControl1.Dock = DockStyle.Fill;
            this.iTableViewerUserControl1.Location = new Point(2, 20);
            this.iTableViewerUserControl1.Name = "iTableViewerUserControl1";
            this.iTableViewerUserControl1.Size = new Size(674, 464);
            this.iTableViewerUserControl1.TabIndex = 1;
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.validationErrorGridControl);
            this.groupControl2.Dock = DockStyle.Fill;
            this.groupControl2.Location = new Point(0, 0);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new Size(678, 0);
            this.groupControl2.TabIndex = 3;
            this.groupControl2.Text = "Mapping Validation Results";
            // 
            // validationErrorGridControl
            // 
            this.validationErrorGridControl.Dock = DockStyle.Fill;
            this.validationErrorGridControl.Location = new Point(2, 20);
            this.validationErrorGridControl.MainView = this.validationResultGridView;
            this.validationErrorGridControl.Name = "validationErrorGridControl";
            this.validationErrorGridControl.Size = new Size(674, 0);
            this.validationErrorGridControl.TabIndex = 0;
            this.validationErrorGridControl.ViewCollection.AddRange(new BaseView[] {
            this.validationResultGridView});
            // 
            // validationResultGridView
            // 
            this.validationResultGridView.Columns.AddRange(new GridColumn[] {
            this.colErrorColumn,
            this.colErrorMessage});
            this.validationResultGridView.GridControl = this.validationErrorGridControl;
            this.validationResultGridView.Name = "validationResultGridView";
            this.validationResultGridView.OptionsBehavior.Editable = false;
            this.validationResultGridView.OptionsCustomization.AllowGroup = false;
            this.validationResultGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.validationResultGridView.OptionsView.ShowFooter = true;
            this.validationResultGridView.OptionsView.ShowGroupPanel = false;
            this.validationResultGridView.OptionsView.ShowIndicator = false;
            this.validationResultGridView.Click += new EventHandler(this.validationResultGridView_Click);
            // 
            // colErrorColumn
            // 
            this.colErrorColumn.Caption = "Column";
            this.colErrorColumn.FieldName = "Column.DisplayName";
            this.colErrorColumn.Name = "colErrorColumn";
            this.colErrorColumn.Visible = true;
            this.colErrorColumn.VisibleIndex = 0;
            this.colErrorColumn.Width = 106;
            // 
            // colErrorMessage
            // 
            this.colErrorMessage.Caption = "Error Message";
            this.colErrorMessage.FieldName = "ErrMsg";
            this.colErrorMessage.Name = "colErrorMessage";
            this.colErrorMessage.Summary.AddRange(new GridSummaryItem[] {
            new GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "ErrorMessage", "{0} Validation Errors Found")});
            this.colErrorMessage.Visible = true;
            this.colErrorMessage.VisibleIndex = 1;
            this.colErrorMessage.Width = 896;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.marqueeProgressBarControl);
            this.panelControl1.Controls.Add(this.validationProcessLabelControl);
            this.panelControl1.Dock = DockStyle.Bottom;
            this.panelControl1.Location = new Point(0, -9);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new Size(678, 31);
            this.panelControl1.TabIndex = 0;
            this.panelControl1.Visible = false;
            // 
            // marqueeProgressBarControl
            // 
            this.marqueeProgressBarControl.EditValue = "Validating...";
            this.marqueeProgressBarControl.Location = new Point(104, 8);
            this.marqueeProgressBarControl.Name = "marqueeProgressBarControl";
            this.marqueeProgressBarControl.Properties.ShowTitle = true;
            this.marqueeProgressBarControl.Size = new Size(573, 18);
            this.marqueeProgressBarControl.TabIndex = 2;
            // 
            // validationProcessLabelControl
            // 
            this.validationProcessLabelControl.Location = new Point(7, 9);
            this.validationProcessLabelControl.Name = "validationProcessLabelControl";
            this.validationProcessLabelControl.Size = new Size(91, 13);
            this.validationProcessLabelControl.TabIndex = 1;
            this.validationProcessLabelControl.Text = "Validation prograss";
            // 
            // mappingGridsXtraScrollableUserControl1
            // 
            this.mappingGridsXtraScrollableUserControl1.Location = new Point(2, 2);
            this.mappingGridsXtraScrollableUserControl1.MaximumSize = new Size(298, 0);
            this.mappingGridsXtraScrollableUserControl1.MinimumSize = new Size(298, 0);
            this.mappingGridsXtraScrollableUserControl1.Name = "mappingGridsXtraScrollableUserControl1";
            this.mappingGridsXtraScrollableUserControl1.Size = new Size(298, 487);
            this.mappingGridsXtraScrollableUserControl1.TabIndex = 4;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem1,
            this.emptySpaceItem1,
            this.layoutControlItem3,
            this.layoutControlItem4});
            this.layoutControlGroup1.Location = new Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new Size(984, 517);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.mappingGridsXtraScrollableUserControl1;
            this.layoutControlItem2.Location = new Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new Size(302, 491);
            this.layoutControlItem2.TextSize = new Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.splitContainerControl1;
            this.layoutControlItem1.Location = new Point(302, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new Size(682, 517);
            this.layoutControlItem1.TextSize = new Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new Point(0, 491);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new Size(142, 26);
            this.emptySpaceItem1.TextSize = new Size(0, 0);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.buttonAutoMap;
            this.layoutControlItem3.Location = new Point(142, 491);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new Size(78, 26);
            this.layoutControlItem3.TextSize = new Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.buttonUnmap;
            this.layoutControlItem4.Location = new Point(220, 491);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new Size(82, 26);
            this.layoutControlItem4.TextSize = new Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // StandardMappingWizardUserControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "StandardMappingWizardUserControl";
            this.Size = new Size(984, 517);
            ((ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            ((ISupportInitialize)(this.validationErrorGridControl)).EndInit();
            ((ISupportInitialize)(this.validationResultGridView)).EndInit();
            ((ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((ISupportInitialize)(this.marqueeProgressBarControl.Properties)).EndInit();
            ((ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem4)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
