namespace MyData.MyWork.DataIntegration.WinCan
{
    partial class WinCanIntegrationView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblMain = new System.Windows.Forms.Label();
            this.lblOutputFile = new System.Windows.Forms.Label();
            this.apopOutputFileName = new System.Windows.Forms.TextBox();
            this.apopSelectedFolder = new System.Windows.Forms.TextBox();
            this.pnlSelectFolder = new System.Windows.Forms.Panel();
            this.apopCctvAssetCategory = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblCctvAssetCategory = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnSelectFolder = new System.Windows.Forms.Button();
            this.pnlStatus = new System.Windows.Forms.Panel();
            this.lblStatus = new System.Windows.Forms.Label();
            this.pnlSelectFolder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.apopCctvAssetCategory.Properties)).BeginInit();
            this.panel3.SuspendLayout();
            this.pnlStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblMain
            // 
            this.lblMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMain.Location = new System.Drawing.Point(0, 0);
            this.lblMain.Name = "lblMain";
            this.lblMain.Size = new System.Drawing.Size(907, 74);
            this.lblMain.TabIndex = 18;
            this.lblMain.Text = "   WinCan Pipe Defect Data Integration";
            this.lblMain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblOutputFile
            // 
            this.lblOutputFile.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblOutputFile.Location = new System.Drawing.Point(0, 49);
            this.lblOutputFile.Name = "lblOutputFile";
            this.lblOutputFile.Size = new System.Drawing.Size(191, 42);
            this.lblOutputFile.TabIndex = 2;
            this.lblOutputFile.Text = "Output Excel File *";
            this.lblOutputFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // apopOutputFileName
            // 
            this.apopOutputFileName.Location = new System.Drawing.Point(197, 74);
            this.apopOutputFileName.Name = "apopOutputFileName";
            this.apopOutputFileName.Size = new System.Drawing.Size(674, 20);
            this.apopOutputFileName.TabIndex = 19;
            this.apopOutputFileName.Text = "MyWork_WinCan.xlsx";
            // 
            // apopSelectedFolder
            // 
            this.apopSelectedFolder.Location = new System.Drawing.Point(96, 6);
            this.apopSelectedFolder.Name = "apopSelectedFolder";
            this.apopSelectedFolder.Size = new System.Drawing.Size(794, 23);
            this.apopSelectedFolder.TabIndex = 20;
            // 
            // pnlSelectFolder
            // 
            this.pnlSelectFolder.BackColor = System.Drawing.Color.White;
            this.pnlSelectFolder.Controls.Add(this.apopCctvAssetCategory);
            this.pnlSelectFolder.Controls.Add(this.lblCctvAssetCategory);
            this.pnlSelectFolder.Controls.Add(this.panel3);
            this.pnlSelectFolder.Controls.Add(this.lblOutputFile);
            this.pnlSelectFolder.Controls.Add(this.apopOutputFileName);
            this.pnlSelectFolder.Location = new System.Drawing.Point(3, 144);
            this.pnlSelectFolder.Name = "pnlSelectFolder";
            this.pnlSelectFolder.Size = new System.Drawing.Size(997, 103);
            this.pnlSelectFolder.TabIndex = 14;
            // 
            // apopCctvAssetCategory
            // 
            this.apopCctvAssetCategory.Location = new System.Drawing.Point(197, 6);
            this.apopCctvAssetCategory.Name = "apopCctvAssetCategory";
            this.apopCctvAssetCategory.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.apopCctvAssetCategory.Size = new System.Drawing.Size(280, 20);
            this.apopCctvAssetCategory.TabIndex = 3;
            // 
            // lblCctvAssetCategory
            // 
            this.lblCctvAssetCategory.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblCctvAssetCategory.Location = new System.Drawing.Point(0, 0);
            this.lblCctvAssetCategory.Name = "lblCctvAssetCategory";
            this.lblCctvAssetCategory.Size = new System.Drawing.Size(191, 30);
            this.lblCctvAssetCategory.TabIndex = 2;
            this.lblCctvAssetCategory.Text = "CCTV Asset Category *";
            this.lblCctvAssetCategory.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btnSelectFolder);
            this.panel3.Controls.Add(this.apopSelectedFolder);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 37);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(997, 37);
            this.panel3.TabIndex = 6;
            // 
            // btnSelectFolder
            // 
            this.btnSelectFolder.Image = global::MyData.MyWork.Properties.Resources.folder_old;
            this.btnSelectFolder.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelectFolder.Location = new System.Drawing.Point(4, 3);
            this.btnSelectFolder.Name = "btnSelectFolder";
            this.btnSelectFolder.Size = new System.Drawing.Size(88, 26);
            this.btnSelectFolder.TabIndex = 2;
            this.btnSelectFolder.Text = "Folder";
            this.btnSelectFolder.UseVisualStyleBackColor = true;
            this.btnSelectFolder.Click += new System.EventHandler(this.btnSelectFolder_Click);
            // 
            // pnlStatus
            // 
            this.pnlStatus.BackColor = System.Drawing.Color.White;
            this.pnlStatus.Controls.Add(this.lblStatus);
            this.pnlStatus.Location = new System.Drawing.Point(3, 253);
            this.pnlStatus.Name = "pnlStatus";
            this.pnlStatus.Size = new System.Drawing.Size(997, 103);
            this.pnlStatus.TabIndex = 21;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblStatus.Location = new System.Drawing.Point(6, 15);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(0, 13);
            this.lblStatus.TabIndex = 19;
            this.lblStatus.Tag = "Status";
            // 
            // WinCanIntegrationView
            // 
            this.Appearance.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Controls.Add(this.pnlStatus);
            this.Controls.Add(this.pnlSelectFolder);
            this.Controls.Add(this.lblMain);
            this.Name = "WinCanIntegrationView";
            this.Size = new System.Drawing.Size(1011, 359);
            this.pnlSelectFolder.ResumeLayout(false);
            this.pnlSelectFolder.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.apopCctvAssetCategory.Properties)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.pnlStatus.ResumeLayout(false);
            this.pnlStatus.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblMain;
        private System.Windows.Forms.Label lblOutputFile;
        private System.Windows.Forms.TextBox apopOutputFileName;
        private System.Windows.Forms.TextBox apopSelectedFolder;
        private System.Windows.Forms.Panel pnlSelectFolder;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btnSelectFolder;
        private System.Windows.Forms.Panel pnlStatus;
        private System.Windows.Forms.Label lblStatus;
        private DevExpress.XtraEditors.ComboBoxEdit apopCctvAssetCategory;
        private System.Windows.Forms.Label lblCctvAssetCategory;
    }
}
