namespace MyData.Components.AssetRegister.Archive
{
    partial class BulkArchiveDialog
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
            this.labelDescription = new DevExpress.XtraEditors.LabelControl();
            this.checkedListBoxAsset = new System.Windows.Forms.CheckedListBox();
            this.buttonArchive = new DevExpress.XtraEditors.SimpleButton();
            this.labelStatus = new DevExpress.XtraEditors.LabelControl();
            this.checkBoxOverwrite = new DevExpress.XtraEditors.CheckEdit();
            this.labelArchiveDate = new DevExpress.XtraEditors.LabelControl();
            this.dateTimePickerArchive = new Cysalix.Controls.DateEdit.DateEdit();
            this.buttonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.toggleAllButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxOverwrite.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimePickerArchive.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimePickerArchive.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelDescription
            // 
            this.labelDescription.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelDescription.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelDescription.Location = new System.Drawing.Point(15, 9);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(302, 45);
            this.labelDescription.TabIndex = 0;
            this.labelDescription.Text = "Asset Archiver can help you to archive all assets in your specified asset category.";
            // 
            // checkedListBoxAsset
            // 
            this.checkedListBoxAsset.CheckOnClick = true;
            this.checkedListBoxAsset.FormattingEnabled = true;
            this.checkedListBoxAsset.Location = new System.Drawing.Point(15, 86);
            this.checkedListBoxAsset.Name = "checkedListBoxAsset";
            this.checkedListBoxAsset.Size = new System.Drawing.Size(302, 132);
            this.checkedListBoxAsset.TabIndex = 6;
            // 
            // buttonArchive
            // 
            this.buttonArchive.Location = new System.Drawing.Point(161, 265);
            this.buttonArchive.Name = "buttonArchive";
            this.buttonArchive.Size = new System.Drawing.Size(75, 23);
            this.buttonArchive.TabIndex = 8;
            this.buttonArchive.Text = "Archive...";
            this.buttonArchive.Click += new System.EventHandler(this.buttonArchive_Click);
            // 
            // labelStatus
            // 
            this.labelStatus.Location = new System.Drawing.Point(15, 265);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(31, 13);
            this.labelStatus.TabIndex = 9;
            this.labelStatus.Text = "Status";
            // 
            // checkBoxOverwrite
            // 
            this.checkBoxOverwrite.EditValue = true;
            this.checkBoxOverwrite.Location = new System.Drawing.Point(13, 231);
            this.checkBoxOverwrite.Name = "checkBoxOverwrite";
            this.checkBoxOverwrite.Properties.Caption = "Overwrite existing archive records with same timestamp.";
            this.checkBoxOverwrite.Size = new System.Drawing.Size(304, 19);
            this.checkBoxOverwrite.TabIndex = 11;
            // 
            // labelArchiveDate
            // 
            this.labelArchiveDate.Location = new System.Drawing.Point(15, 63);
            this.labelArchiveDate.Name = "labelArchiveDate";
            this.labelArchiveDate.Size = new System.Drawing.Size(66, 13);
            this.labelArchiveDate.TabIndex = 12;
            this.labelArchiveDate.Text = "Archive Date:";
            // 
            // dateTimePickerArchive
            // 
            this.dateTimePickerArchive.EditValue = null;
            this.dateTimePickerArchive.Location = new System.Drawing.Point(226, 60);
            this.dateTimePickerArchive.Name = "dateTimePickerArchive";
            this.dateTimePickerArchive.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateTimePickerArchive.Properties.ReadOnly = false;
            this.dateTimePickerArchive.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateTimePickerArchive.Size = new System.Drawing.Size(91, 20);
            this.dateTimePickerArchive.TabIndex = 13;
            this.dateTimePickerArchive.EditValueChanged += new System.EventHandler(this.dateTimePickerArchive_EditValueChanged);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(242, 265);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 14;
            this.buttonCancel.Text = "Close";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // toggleAllButton
            // 
            this.toggleAllButton.Location = new System.Drawing.Point(15, 265);
            this.toggleAllButton.Name = "toggleAllButton";
            this.toggleAllButton.Size = new System.Drawing.Size(105, 23);
            this.toggleAllButton.TabIndex = 15;
            this.toggleAllButton.Text = "Check/Uncheck All";
            this.toggleAllButton.Click += new System.EventHandler(this.toggleAllButton_Click);
            // 
            // BulkArchiveDialog
            // 
            this.AcceptButton = this.buttonArchive;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(329, 299);
            this.Controls.Add(this.toggleAllButton);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.dateTimePickerArchive);
            this.Controls.Add(this.labelArchiveDate);
            this.Controls.Add(this.checkBoxOverwrite);
            this.Controls.Add(this.labelStatus);
            this.Controls.Add(this.buttonArchive);
            this.Controls.Add(this.checkedListBoxAsset);
            this.Controls.Add(this.labelDescription);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BulkArchiveDialog";
            this.Text = "Asset Archiver";
            this.Load += new System.EventHandler(this.ArchiveDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxOverwrite.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimePickerArchive.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimePickerArchive.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelDescription;
        private System.Windows.Forms.CheckedListBox checkedListBoxAsset;
        private DevExpress.XtraEditors.SimpleButton buttonArchive;
        private DevExpress.XtraEditors.LabelControl labelStatus;
        private DevExpress.XtraEditors.CheckEdit checkBoxOverwrite;
        private DevExpress.XtraEditors.LabelControl labelArchiveDate;
        private Cysalix.Controls.DateEdit.DateEdit dateTimePickerArchive;
        private DevExpress.XtraEditors.SimpleButton buttonCancel;
        private DevExpress.XtraEditors.SimpleButton toggleAllButton;
    }
}
