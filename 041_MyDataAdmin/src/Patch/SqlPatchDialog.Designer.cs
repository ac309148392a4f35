namespace MyData.Admin.Patch
{
    partial class SqlPatchDialog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SqlPatchDialog));
            this.labelDescription = new DevExpress.XtraEditors.LabelControl();
            this.labelOriginal = new DevExpress.XtraEditors.LabelControl();
            this.labelTarget = new DevExpress.XtraEditors.LabelControl();
            this.textBoxOriginal = new DevExpress.XtraEditors.TextEdit();
            this.textBoxTarget = new DevExpress.XtraEditors.TextEdit();
            this.buttonBrowseOriginal = new DevExpress.XtraEditors.SimpleButton();
            this.buttonBrowseTarget = new DevExpress.XtraEditors.SimpleButton();
            this.buttonOK = new DevExpress.XtraEditors.SimpleButton();
            this.buttonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.buttonGenerate = new DevExpress.XtraEditors.SimpleButton();
            this.listViewResult = new System.Windows.Forms.ListView();
            this.columnHeaderCommand = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderComment = new System.Windows.Forms.ColumnHeader();
            this.textBoxStatus = new DevExpress.XtraEditors.MemoEdit();
            this.progressBarProgress = new System.Windows.Forms.ProgressBar();
            this.comboBoxConnectionMethod = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxOriginal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxTarget.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxConnectionMethod.Properties)).BeginInit();
            this.SuspendLayout();
            this.labelDescription.Appearance.Options.UseTextOptions = true;
            this.labelDescription.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelDescription.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelDescription.Location = new System.Drawing.Point(12, 7);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(666, 54);
            this.labelDescription.TabIndex = 0;
            this.labelDescription.Text = resources.GetString("labelDescription.Text");
            // 
            // labelOriginal
            // 
            this.labelOriginal.Location = new System.Drawing.Point(12, 72);
            this.labelOriginal.Name = "labelOriginal";
            this.labelOriginal.Size = new System.Drawing.Size(40, 13);
            this.labelOriginal.TabIndex = 1;
            this.labelOriginal.Text = "Original:";
            // 
            // labelTarget
            // 
            this.labelTarget.Location = new System.Drawing.Point(12, 101);
            this.labelTarget.Name = "labelTarget";
            this.labelTarget.Size = new System.Drawing.Size(36, 13);
            this.labelTarget.TabIndex = 2;
            this.labelTarget.Text = "Target:";
            // 
            // textBoxOriginal
            // 
            this.textBoxOriginal.Location = new System.Drawing.Point(63, 69);
            this.textBoxOriginal.Name = "textBoxOriginal";
            this.textBoxOriginal.Properties.ReadOnly = true;
            this.textBoxOriginal.Size = new System.Drawing.Size(534, 20);
            this.textBoxOriginal.TabIndex = 3;
            this.textBoxOriginal.TextChanged += new System.EventHandler(this.textBoxOriginal_TextChanged);
            // 
            // textBoxTarget
            // 
            this.textBoxTarget.Location = new System.Drawing.Point(63, 98);
            this.textBoxTarget.Name = "textBoxTarget";
            this.textBoxTarget.Properties.ReadOnly = true;
            this.textBoxTarget.Size = new System.Drawing.Size(534, 20);
            this.textBoxTarget.TabIndex = 4;
            this.textBoxTarget.TextChanged += new System.EventHandler(this.textBoxTarget_TextChanged);
            // 
            // buttonBrowseOriginal
            // 
            this.buttonBrowseOriginal.Location = new System.Drawing.Point(603, 67);
            this.buttonBrowseOriginal.Name = "buttonBrowseOriginal";
            this.buttonBrowseOriginal.Size = new System.Drawing.Size(75, 23);
            this.buttonBrowseOriginal.TabIndex = 5;
            this.buttonBrowseOriginal.Text = "Browse...";
            this.buttonBrowseOriginal.Click += new System.EventHandler(this.buttonBrowseOriginal_Click);
            // 
            // buttonBrowseTarget
            // 
            this.buttonBrowseTarget.Location = new System.Drawing.Point(603, 96);
            this.buttonBrowseTarget.Name = "buttonBrowseTarget";
            this.buttonBrowseTarget.Size = new System.Drawing.Size(75, 23);
            this.buttonBrowseTarget.TabIndex = 6;
            this.buttonBrowseTarget.Text = "Browse...";
            this.buttonBrowseTarget.Click += new System.EventHandler(this.buttonBrowseTarget_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(503, 479);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(94, 23);
            this.buttonOK.TabIndex = 7;
            this.buttonOK.Text = "Add to Patch";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(603, 479);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 8;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonGenerate
            // 
            this.buttonGenerate.Enabled = false;
            this.buttonGenerate.Location = new System.Drawing.Point(603, 125);
            this.buttonGenerate.Name = "buttonGenerate";
            this.buttonGenerate.Size = new System.Drawing.Size(75, 23);
            this.buttonGenerate.TabIndex = 9;
            this.buttonGenerate.Text = "Generate";
            this.buttonGenerate.Click += new System.EventHandler(this.buttonGenerate_Click);
            // 
            // listViewResult
            // 
            this.listViewResult.CheckBoxes = true;
            this.listViewResult.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderCommand,
            this.columnHeaderComment});
            this.listViewResult.FullRowSelect = true;
            this.listViewResult.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewResult.LabelEdit = true;
            this.listViewResult.Location = new System.Drawing.Point(15, 211);
            this.listViewResult.MultiSelect = false;
            this.listViewResult.Name = "listViewResult";
            this.listViewResult.ShowItemToolTips = true;
            this.listViewResult.Size = new System.Drawing.Size(663, 262);
            this.listViewResult.TabIndex = 10;
            this.listViewResult.UseCompatibleStateImageBehavior = false;
            this.listViewResult.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderCommand
            // 
            this.columnHeaderCommand.Text = "Generated Command";
            this.columnHeaderCommand.Width = 264;
            // 
            // columnHeaderComment
            // 
            this.columnHeaderComment.Text = "Comment";
            this.columnHeaderComment.Width = 178;
            // 
            // textBoxStatus
            // 
            this.textBoxStatus.Location = new System.Drawing.Point(15, 127);
            this.textBoxStatus.Name = "textBoxStatus";
            this.textBoxStatus.Properties.ReadOnly = true;
            this.textBoxStatus.Size = new System.Drawing.Size(585, 78);
            this.textBoxStatus.TabIndex = 12;
            // 
            // progressBarProgress
            // 
            this.progressBarProgress.Location = new System.Drawing.Point(603, 154);
            this.progressBarProgress.Name = "progressBarProgress";
            this.progressBarProgress.Size = new System.Drawing.Size(75, 23);
            this.progressBarProgress.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBarProgress.TabIndex = 13;
            this.progressBarProgress.Visible = false;
            // 
            // comboBoxConnectionMethod
            // 
            this.comboBoxConnectionMethod.Location = new System.Drawing.Point(15, 481);
            this.comboBoxConnectionMethod.Name = "comboBoxConnectionMethod";
            this.comboBoxConnectionMethod.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxConnectionMethod.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxConnectionMethod.Size = new System.Drawing.Size(136, 20);
            this.comboBoxConnectionMethod.TabIndex = 14;
            this.comboBoxConnectionMethod.SelectedIndexChanged += new System.EventHandler(this.comboBoxConnectionMethod_SelectedIndexChanged);
            // 
            // SqlPatchDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(690, 514);
            this.Controls.Add(this.comboBoxConnectionMethod);
            this.Controls.Add(this.progressBarProgress);
            this.Controls.Add(this.textBoxStatus);
            this.Controls.Add(this.listViewResult);
            this.Controls.Add(this.buttonGenerate);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonBrowseTarget);
            this.Controls.Add(this.buttonBrowseOriginal);
            this.Controls.Add(this.textBoxTarget);
            this.Controls.Add(this.textBoxOriginal);
            this.Controls.Add(this.labelTarget);
            this.Controls.Add(this.labelOriginal);
            this.Controls.Add(this.labelDescription);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SqlPatchDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Generate SQL Commands";
            ((System.ComponentModel.ISupportInitialize)(this.textBoxOriginal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxTarget.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxConnectionMethod.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private CompareResult[] compareResults;
        private DevExpress.XtraEditors.LabelControl labelDescription;
        private DevExpress.XtraEditors.LabelControl labelOriginal;
        private DevExpress.XtraEditors.LabelControl labelTarget;
        private DevExpress.XtraEditors.TextEdit textBoxOriginal;
        private DevExpress.XtraEditors.TextEdit textBoxTarget;
        private DevExpress.XtraEditors.SimpleButton buttonBrowseOriginal;
        private DevExpress.XtraEditors.SimpleButton buttonBrowseTarget;
        private DevExpress.XtraEditors.SimpleButton buttonOK;
        private DevExpress.XtraEditors.SimpleButton buttonCancel;
        private DevExpress.XtraEditors.SimpleButton buttonGenerate;
        private System.Windows.Forms.ListView listViewResult;
        private System.Windows.Forms.ColumnHeader columnHeaderComment;
        private System.Windows.Forms.ColumnHeader columnHeaderCommand;
        private DevExpress.XtraEditors.MemoEdit textBoxStatus;
        private System.Windows.Forms.ProgressBar progressBarProgress;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxConnectionMethod;
    }
}
