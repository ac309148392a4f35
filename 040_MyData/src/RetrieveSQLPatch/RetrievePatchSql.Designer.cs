namespace MyData.RetrieveSQLPatch
{
    partial class RetrievePatchSql
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.richTextBoxPatchSql = new System.Windows.Forms.RichTextBox();
            this.gridControlPatches = new DevExpress.XtraGrid.GridControl();
            this.patchListViewModelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.patchListViewModel = new MyData.RetrieveSQLPatch.PatchListViewModel();
            this.gridViewPatches = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.guid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.desc = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlPatches)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.patchListViewModelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.patchListViewModel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewPatches)).BeginInit();
            this.SuspendLayout();
            // 
            // richTextBoxPatchSql
            // 
            this.richTextBoxPatchSql.Location = new System.Drawing.Point(510, 23);
            this.richTextBoxPatchSql.Name = "richTextBoxPatchSql";
            this.richTextBoxPatchSql.ReadOnly = true;
            this.richTextBoxPatchSql.Size = new System.Drawing.Size(365, 341);
            this.richTextBoxPatchSql.TabIndex = 1;
            this.richTextBoxPatchSql.Text = "";
            this.richTextBoxPatchSql.TextChanged += new System.EventHandler(this.richTextBoxPatchSql_TextChanged);
            // 
            // gridControlPatches
            // 
            this.gridControlPatches.DataSource = this.patchListViewModelBindingSource;
            this.gridControlPatches.Location = new System.Drawing.Point(12, 23);
            this.gridControlPatches.MainView = this.gridViewPatches;
            this.gridControlPatches.Name = "gridControlPatches";
            this.gridControlPatches.Size = new System.Drawing.Size(492, 341);
            this.gridControlPatches.TabIndex = 7;
            this.gridControlPatches.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewPatches});
            // 
            // patchListViewModelBindingSource
            // 
            this.patchListViewModelBindingSource.DataSource = this.patchListViewModel;
            this.patchListViewModelBindingSource.Position = 0;
            // 
            // patchListViewModel
            // 
            this.patchListViewModel.DataSetName = "PatchListViewModel";
            this.patchListViewModel.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // gridViewPatches
            // 
            this.gridViewPatches.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.id,
            this.guid,
            this.desc});
            this.gridViewPatches.GridControl = this.gridControlPatches;
            this.gridViewPatches.Name = "gridViewPatches";
            this.gridViewPatches.OptionsBehavior.AllowIncrementalSearch = true;
            this.gridViewPatches.OptionsBehavior.Editable = false;
            this.gridViewPatches.OptionsView.ShowAutoFilterRow = true;
            this.gridViewPatches.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridViewPatches_FocusedRowChanged);
            // 
            // id
            // 
            this.id.Caption = "ID";
            this.id.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.id.FieldName = "id";
            this.id.Name = "id";
            this.id.Visible = true;
            this.id.VisibleIndex = 0;
            this.id.Width = 33;
            // 
            // guid
            // 
            this.guid.Caption = "GUID";
            this.guid.FieldName = "GUID";
            this.guid.Name = "guid";
            this.guid.Visible = true;
            this.guid.VisibleIndex = 1;
            this.guid.Width = 178;
            // 
            // desc
            // 
            this.desc.Caption = "Description";
            this.desc.FieldName = "desc";
            this.desc.Name = "desc";
            this.desc.Visible = true;
            this.desc.VisibleIndex = 2;
            this.desc.Width = 392;
            // 
            // RetrievePatchSql
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 393);
            this.Controls.Add(this.gridControlPatches);
            this.Controls.Add(this.richTextBoxPatchSql);
            this.Name = "RetrievePatchSql";
            this.Text = "Retrieve Patch SQL";
            ((System.ComponentModel.ISupportInitialize)(this.gridControlPatches)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.patchListViewModelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.patchListViewModel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewPatches)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.RichTextBox richTextBoxPatchSql;
        private DevExpress.XtraGrid.GridControl gridControlPatches;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewPatches;
        private DevExpress.XtraGrid.Columns.GridColumn id;
        private DevExpress.XtraGrid.Columns.GridColumn guid;
        private DevExpress.XtraGrid.Columns.GridColumn desc;
        private System.Windows.Forms.BindingSource patchListViewModelBindingSource;
        private PatchListViewModel patchListViewModel;



    }
}
