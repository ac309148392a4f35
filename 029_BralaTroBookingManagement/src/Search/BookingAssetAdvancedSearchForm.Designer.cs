using DevExpress.XtraNavBar;
namespace MyData.BookingManagement.Search
{
    partial class BookingAssetAdvancedSearchForm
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
            this.barLinkContainerItem1 = new DevExpress.XtraBars.BarLinkContainerItem();
            ((System.ComponentModel.ISupportInitialize)(this.advanceAssetSearchContainer)).BeginInit();
            this.advanceAssetSearchContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.assetCategoryLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reduceTreeCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.archiveDateCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.archiveDateEdit.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.archiveDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchInvisibleCheckEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // advanceAssetSearchContainer
            // 
            // 
            // advanceAssetSearchContainer.Panel1
            // 
            this.advanceAssetSearchContainer.Panel1.Appearance.BorderColor = System.Drawing.SystemColors.Desktop;
            this.advanceAssetSearchContainer.Panel1.Appearance.Options.UseBorderColor = true;
            // 
            // fieldNameListBox
            // 
            this.fieldNameListBox.Size = new System.Drawing.Size(220, 303);
            // 
            // reduceTreeCheckBox
            // 
            this.reduceTreeCheckBox.Visible = false;
            // 
            // tableFilterControl
            // 
            this.tableFilterControl.Appearance.BorderColor = System.Drawing.Color.Black;
            this.tableFilterControl.Appearance.Options.UseBorderColor = true;
            // 
            // archiveDateCheckBox
            // 
            this.archiveDateCheckBox.Visible = false;
            // 
            // archiveDateEdit
            // 
            this.archiveDateEdit.EditValue = new System.DateTime(2007, 5, 25, 0, 0, 0, 0);
            this.archiveDateEdit.Visible = false;
            // 
            // searchInvisibleCheckEdit
            // 
            this.searchInvisibleCheckEdit.Visible = false;
            // 
            // barLinkContainerItem1
            // 
            this.barLinkContainerItem1.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barLinkContainerItem1.Caption = "Check Availability";
            this.barLinkContainerItem1.Id = 6;
            this.barLinkContainerItem1.Name = "barLinkContainerItem1";
            // 
            // filterResultDataGridView
            // 
            this.filterResultDataGridView.DoubleClick += new System.EventHandler(this.filterResultDataGridView_DoubleClick);
            // 
            // BookingAssetAdvancedSearchForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(921, 570);
            this.Name = "BookingAssetAdvancedSearchForm";
            this.Text = "Asset Advanced Search Form (Booking)";
            ((System.ComponentModel.ISupportInitialize)(this.advanceAssetSearchContainer)).EndInit();
            this.advanceAssetSearchContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.assetCategoryLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reduceTreeCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.archiveDateCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.archiveDateEdit.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.archiveDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchInvisibleCheckEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraBars.BarLinkContainerItem barLinkContainerItem1;
    }
}
