namespace MyData.GIS.ArcGISEngine
{
    partial class ReprojectControl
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReprojectControl));
            this.txtInputFile = new DevExpress.XtraEditors.TextEdit();
            this.textEdit2 = new DevExpress.XtraEditors.TextEdit();
            this.txtInputSpatialReference = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.gridControlCoordinateSystem = new DevExpress.XtraGrid.GridControl();
            this.gridViewProjections = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnInputFile = new DevExpress.XtraEditors.SimpleButton();
            this.btnOutputFile = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.txtInputFile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInputSpatialReference.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlCoordinateSystem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewProjections)).BeginInit();
            this.SuspendLayout();
            // 
            // txtInputFile
            // 
            this.txtInputFile.Location = new System.Drawing.Point(53, 72);
            this.txtInputFile.Name = "txtInputFile";
            this.txtInputFile.Properties.ReadOnly = true;
            this.txtInputFile.Size = new System.Drawing.Size(349, 20);
            this.txtInputFile.TabIndex = 0;
            // 
            // textEdit2
            // 
            this.textEdit2.Location = new System.Drawing.Point(53, 238);
            this.textEdit2.Name = "textEdit2";
            this.textEdit2.Size = new System.Drawing.Size(349, 20);
            this.textEdit2.TabIndex = 3;
            // 
            // txtInputSpatialReference
            // 
            this.txtInputSpatialReference.Location = new System.Drawing.Point(53, 158);
            this.txtInputSpatialReference.Name = "txtInputSpatialReference";
            this.txtInputSpatialReference.Properties.ReadOnly = true;
            this.txtInputSpatialReference.Size = new System.Drawing.Size(349, 20);
            this.txtInputSpatialReference.TabIndex = 4;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(53, 40);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(71, 13);
            this.labelControl1.TabIndex = 7;
            this.labelControl1.Text = "Input Dataset:";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(53, 118);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(124, 13);
            this.labelControl2.TabIndex = 8;
            this.labelControl2.Text = "Input Coordinate System:";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(53, 203);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(79, 13);
            this.labelControl3.TabIndex = 9;
            this.labelControl3.Text = "Output Dataset:";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(53, 275);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(132, 13);
            this.labelControl4.TabIndex = 10;
            this.labelControl4.Text = "Output Coordinate System:";
            // 
            // gridControlCoordinateSystem
            // 
            this.gridControlCoordinateSystem.Location = new System.Drawing.Point(53, 315);
            this.gridControlCoordinateSystem.MainView = this.gridViewProjections;
            this.gridControlCoordinateSystem.Name = "gridControlCoordinateSystem";
            this.gridControlCoordinateSystem.Size = new System.Drawing.Size(349, 172);
            this.gridControlCoordinateSystem.TabIndex = 11;
            this.gridControlCoordinateSystem.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewProjections});
            // 
            // gridViewProjections
            // 
            this.gridViewProjections.GridControl = this.gridControlCoordinateSystem;
            this.gridViewProjections.Name = "gridViewProjections";
            this.gridViewProjections.OptionsView.ShowDetailButtons = false;
            this.gridViewProjections.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.gridViewProjections.OptionsView.ShowGroupPanel = false;
            this.gridViewProjections.OptionsView.ShowIndicator = false;
            this.gridViewProjections.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gridViewProjections_ShowingEditor);
            // 
            // btnInputFile
            // 
            this.btnInputFile.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.btnInputFile.Appearance.Options.UseFont = true;
            this.btnInputFile.Image = ((System.Drawing.Image)(resources.GetObject("btnInputFile.Image")));
            this.btnInputFile.Location = new System.Drawing.Point(408, 69);
            this.btnInputFile.Name = "btnInputFile";
            this.btnInputFile.Size = new System.Drawing.Size(46, 26);
            this.btnInputFile.TabIndex = 13;
            this.btnInputFile.Click += new System.EventHandler(this.btnInputFile_Click);
            // 
            // btnOutputFile
            // 
            this.btnOutputFile.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.btnOutputFile.Appearance.Options.UseFont = true;
            this.btnOutputFile.Image = ((System.Drawing.Image)(resources.GetObject("btnOutputFile.Image")));
            this.btnOutputFile.Location = new System.Drawing.Point(408, 232);
            this.btnOutputFile.Name = "btnOutputFile";
            this.btnOutputFile.Size = new System.Drawing.Size(46, 26);
            this.btnOutputFile.TabIndex = 14;
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new System.Drawing.Point(408, 457);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(75, 30);
            this.simpleButton1.TabIndex = 15;
            this.simpleButton1.Text = "Project";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // ReprojectControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.simpleButton1);
            this.Controls.Add(this.btnOutputFile);
            this.Controls.Add(this.btnInputFile);
            this.Controls.Add(this.gridControlCoordinateSystem);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.txtInputSpatialReference);
            this.Controls.Add(this.textEdit2);
            this.Controls.Add(this.txtInputFile);
            this.Name = "ReprojectControl";
            this.Size = new System.Drawing.Size(532, 578);
            ((System.ComponentModel.ISupportInitialize)(this.txtInputFile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInputSpatialReference.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlCoordinateSystem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewProjections)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.TextEdit txtInputFile;
        private DevExpress.XtraEditors.TextEdit textEdit2;
        private DevExpress.XtraEditors.TextEdit txtInputSpatialReference;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;

        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraGrid.GridControl gridControlCoordinateSystem;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewProjections;
        private DevExpress.XtraEditors.SimpleButton btnInputFile;
        private DevExpress.XtraEditors.SimpleButton btnOutputFile;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;



    }
}
