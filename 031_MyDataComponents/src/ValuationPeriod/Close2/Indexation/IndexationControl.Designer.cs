namespace MyData.Components.ValuationPeriod.Close2.Indexation
{
    partial class IndexationControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraGrid.GridControl IndexationGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView IndexationGridView;
        private DevExpress.XtraGrid.Columns.GridColumn CategoryColumn;
        private DevExpress.XtraGrid.Columns.GridColumn ComponentColumn;
        private DevExpress.XtraGrid.Columns.GridColumn IndexationValueColumn;
        private Cysalix.Controls.NumericTextBox.NumericTextBox IndexationValueTB;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.SimpleButton ApplyBtn;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;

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
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.IndexationGridControl = new DevExpress.XtraGrid.GridControl();
            this.IndexationGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.CategoryColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ComponentColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.IndexationValueColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.IndexationValueTB = new Cysalix.Controls.NumericTextBox.NumericTextBox();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.ApplyBtn = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.IndexationGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IndexationGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IndexationValueTB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            this.SuspendLayout();
            // 
            // IndexationGridControl
            // 
            this.IndexationGridControl.Location = new System.Drawing.Point(12, 12);
            this.IndexationGridControl.MainView = this.IndexationGridView;
            this.IndexationGridControl.Name = "IndexationGridControl";
            this.IndexationGridControl.Size = new System.Drawing.Size(767, 399);
            this.IndexationGridControl.TabIndex = 0;
            this.IndexationGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.IndexationGridView});
            // 
            // IndexationGridView
            // 
            this.IndexationGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.CategoryColumn,
            this.ComponentColumn,
            this.IndexationValueColumn});
            this.IndexationGridView.GridControl = this.IndexationGridControl;
            this.IndexationGridView.GroupCount = 1;
            this.IndexationGridView.GroupFormat = "{1} {2}";
            this.IndexationGridView.Name = "IndexationGridView";
            this.IndexationGridView.OptionsView.ShowGroupPanel = false;
            this.IndexationGridView.OptionsView.ShowIndicator = false;
            this.IndexationGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.CategoryColumn, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // CategoryColumn
            // 
            this.CategoryColumn.Caption = "Category";
            this.CategoryColumn.FieldName = "AssetCategoryDisplayName";
            this.CategoryColumn.Name = "CategoryColumn";
            this.CategoryColumn.OptionsColumn.AllowEdit = false;
            // 
            // ComponentColumn
            // 
            this.ComponentColumn.Caption = "Component";
            this.ComponentColumn.FieldName = "ComponentDescription";
            this.ComponentColumn.Name = "ComponentColumn";
            this.ComponentColumn.OptionsColumn.AllowEdit = false;
            this.ComponentColumn.Visible = true;
            this.ComponentColumn.VisibleIndex = 0;
            // 
            // IndexationValueColumn
            // 
            this.IndexationValueColumn.Caption = "Indexation Value";
            this.IndexationValueColumn.FieldName = "IndexationValue";
            this.IndexationValueColumn.Name = "IndexationValueColumn";
            this.IndexationValueColumn.Visible = true;
            this.IndexationValueColumn.VisibleIndex = 1;
            // 
            // IndexationValueTB
            // 
            this.IndexationValueTB.Location = new System.Drawing.Point(94, 415);
            this.IndexationValueTB.Name = "IndexationValueTB";
            this.IndexationValueTB.Properties.DecimalPlaces = 2;
            this.IndexationValueTB.Properties.DisplayFormat.FormatString = "t:2";
            this.IndexationValueTB.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.IndexationValueTB.Properties.EditFormat.FormatString = "n2";
            this.IndexationValueTB.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.IndexationValueTB.Properties.Mask.EditMask = ",########################0.00";
            this.IndexationValueTB.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.IndexationValueTB.Size = new System.Drawing.Size(299, 20);
            this.IndexationValueTB.StyleController = this.layoutControl1;
            this.IndexationValueTB.TabIndex = 1;
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.ApplyBtn);
            this.layoutControl1.Controls.Add(this.IndexationGridControl);
            this.layoutControl1.Controls.Add(this.IndexationValueTB);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(960, 692, 250, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(791, 449);
            this.layoutControl1.TabIndex = 2;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // ApplyBtn
            // 
            this.ApplyBtn.Location = new System.Drawing.Point(397, 415);
            this.ApplyBtn.Name = "ApplyBtn";
            this.ApplyBtn.Size = new System.Drawing.Size(382, 22);
            this.ApplyBtn.StyleController = this.layoutControl1;
            this.ApplyBtn.TabIndex = 6;
            this.ApplyBtn.Text = "Apply to All";
            this.ApplyBtn.Click += new System.EventHandler(this.ApplyBtn_Click);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem4});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(791, 449);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.IndexationGridControl;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(771, 403);
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.IndexationValueTB;
            this.layoutControlItem2.CustomizationFormText = "Indexation (%)";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 403);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(385, 26);
            this.layoutControlItem2.Text = "Indexation (%):";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(78, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.ApplyBtn;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(385, 403);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(386, 26);
            this.layoutControlItem4.Text = "layoutControlItem4";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextToControlDistance = 0;
            this.layoutControlItem4.TextVisible = false;
            // 
            // IndexationControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "IndexationControl";
            this.Size = new System.Drawing.Size(791, 449);
            ((System.ComponentModel.ISupportInitialize)(this.IndexationGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IndexationGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IndexationValueTB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
