namespace MyData.MyWork.DataIntegration.Civica
{
    partial class AuthorityIntegrationConfigurationForm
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
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.sourceInformixCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.sourceSQLServerCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.testConnectionButton = new DevExpress.XtraEditors.SimpleButton();
            this.xtraTabControl3 = new DevExpress.XtraTab.XtraTabControl();
            this.tabPageInformix = new DevExpress.XtraTab.XtraTabPage();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.dsnTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.tabPageSQL = new DevExpress.XtraTab.XtraTabPage();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.serverTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.dbTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.SQLAuthpanel = new DevExpress.XtraEditors.PanelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.pwdTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.sqlUsrNameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.checkWindowsAuth = new DevExpress.XtraEditors.CheckEdit();
            this.checkSQLAuth = new DevExpress.XtraEditors.CheckEdit();
            this.messageMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.spinEdit2 = new DevExpress.XtraEditors.SpinEdit();
            this.spinEdit1 = new DevExpress.XtraEditors.SpinEdit();
            this.checkEdit3 = new DevExpress.XtraEditors.CheckEdit();
            this.saveConfigurationButton = new DevExpress.XtraEditors.SimpleButton();
            this.closeButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sourceInformixCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sourceSQLServerCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl3)).BeginInit();
            this.xtraTabControl3.SuspendLayout();
            this.tabPageInformix.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dsnTextEdit.Properties)).BeginInit();
            this.tabPageSQL.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.serverTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dbTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SQLAuthpanel)).BeginInit();
            this.SQLAuthpanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pwdTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sqlUsrNameTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkWindowsAuth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkSQLAuth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.messageMemoEdit.Properties)).BeginInit();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit3.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Location = new System.Drawing.Point(12, 12);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage2;
            this.xtraTabControl1.Size = new System.Drawing.Size(328, 373);
            this.xtraTabControl1.TabIndex = 8;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage2,
            this.xtraTabPage1});
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.sourceInformixCheckEdit);
            this.xtraTabPage2.Controls.Add(this.sourceSQLServerCheckEdit);
            this.xtraTabPage2.Controls.Add(this.testConnectionButton);
            this.xtraTabPage2.Controls.Add(this.xtraTabControl3);
            this.xtraTabPage2.Controls.Add(this.messageMemoEdit);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(322, 345);
            this.xtraTabPage2.Text = "Data Source Connection";
            // 
            // sourceInformixCheckEdit
            // 
            this.sourceInformixCheckEdit.AutoSizeInLayoutControl = true;
            this.sourceInformixCheckEdit.EditValue = true;
            this.sourceInformixCheckEdit.Location = new System.Drawing.Point(8, 4);
            this.sourceInformixCheckEdit.Name = "sourceInformixCheckEdit";
            this.sourceInformixCheckEdit.Properties.Caption = "Informix";
            this.sourceInformixCheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.sourceInformixCheckEdit.Properties.RadioGroupIndex = 0;
            this.sourceInformixCheckEdit.Size = new System.Drawing.Size(75, 19);
            this.sourceInformixCheckEdit.TabIndex = 24;
            // 
            // sourceSQLServerCheckEdit
            // 
            this.sourceSQLServerCheckEdit.AutoSizeInLayoutControl = true;
            this.sourceSQLServerCheckEdit.Location = new System.Drawing.Point(89, 3);
            this.sourceSQLServerCheckEdit.Name = "sourceSQLServerCheckEdit";
            this.sourceSQLServerCheckEdit.Properties.Caption = "SQL Server";
            this.sourceSQLServerCheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.sourceSQLServerCheckEdit.Properties.RadioGroupIndex = 0;
            this.sourceSQLServerCheckEdit.Size = new System.Drawing.Size(75, 19);
            this.sourceSQLServerCheckEdit.TabIndex = 23;
            this.sourceSQLServerCheckEdit.TabStop = false;
            // 
            // testConnectionButton
            // 
            this.testConnectionButton.Location = new System.Drawing.Point(208, 316);
            this.testConnectionButton.Name = "testConnectionButton";
            this.testConnectionButton.Size = new System.Drawing.Size(102, 23);
            this.testConnectionButton.TabIndex = 22;
            this.testConnectionButton.Text = "Test Connection";
            this.testConnectionButton.Click += new System.EventHandler(this.testConnectionButton_Click);
            // 
            // xtraTabControl3
            // 
            this.xtraTabControl3.Location = new System.Drawing.Point(5, 26);
            this.xtraTabControl3.Name = "xtraTabControl3";
            this.xtraTabControl3.SelectedTabPage = this.tabPageInformix;
            this.xtraTabControl3.Size = new System.Drawing.Size(311, 208);
            this.xtraTabControl3.TabIndex = 21;
            this.xtraTabControl3.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabPageInformix,
            this.tabPageSQL});
            // 
            // tabPageInformix
            // 
            this.tabPageInformix.Controls.Add(this.labelControl5);
            this.tabPageInformix.Controls.Add(this.dsnTextEdit);
            this.tabPageInformix.Name = "tabPageInformix";
            this.tabPageInformix.Size = new System.Drawing.Size(305, 180);
            this.tabPageInformix.Text = "DSN";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(4, 22);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(54, 13);
            this.labelControl5.TabIndex = 1;
            this.labelControl5.Text = "DSN Name:";
            // 
            // dsnTextEdit
            // 
            this.dsnTextEdit.Location = new System.Drawing.Point(64, 19);
            this.dsnTextEdit.Name = "dsnTextEdit";
            this.dsnTextEdit.Size = new System.Drawing.Size(226, 20);
            this.dsnTextEdit.TabIndex = 0;
            // 
            // tabPageSQL
            // 
            this.tabPageSQL.Controls.Add(this.labelControl2);
            this.tabPageSQL.Controls.Add(this.labelControl1);
            this.tabPageSQL.Controls.Add(this.serverTextEdit);
            this.tabPageSQL.Controls.Add(this.dbTextEdit);
            this.tabPageSQL.Controls.Add(this.SQLAuthpanel);
            this.tabPageSQL.Controls.Add(this.checkWindowsAuth);
            this.tabPageSQL.Controls.Add(this.checkSQLAuth);
            this.tabPageSQL.Name = "tabPageSQL";
            this.tabPageSQL.PageVisible = false;
            this.tabPageSQL.Size = new System.Drawing.Size(305, 180);
            this.tabPageSQL.Text = "SQL";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(20, 41);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(80, 13);
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = "Database Name:";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(19, 10);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(83, 13);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "Sql Server Name:";
            // 
            // serverTextEdit
            // 
            this.serverTextEdit.Location = new System.Drawing.Point(118, 7);
            this.serverTextEdit.Name = "serverTextEdit";
            this.serverTextEdit.Size = new System.Drawing.Size(169, 20);
            this.serverTextEdit.TabIndex = 0;
            // 
            // dbTextEdit
            // 
            this.dbTextEdit.Location = new System.Drawing.Point(119, 38);
            this.dbTextEdit.Name = "dbTextEdit";
            this.dbTextEdit.Size = new System.Drawing.Size(169, 20);
            this.dbTextEdit.TabIndex = 1;
            // 
            // SQLAuthpanel
            // 
            this.SQLAuthpanel.Controls.Add(this.labelControl7);
            this.SQLAuthpanel.Controls.Add(this.pwdTextEdit);
            this.SQLAuthpanel.Controls.Add(this.labelControl6);
            this.SQLAuthpanel.Controls.Add(this.sqlUsrNameTextEdit);
            this.SQLAuthpanel.Location = new System.Drawing.Point(40, 95);
            this.SQLAuthpanel.Name = "SQLAuthpanel";
            this.SQLAuthpanel.Size = new System.Drawing.Size(248, 74);
            this.SQLAuthpanel.TabIndex = 12;
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(23, 13);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(56, 13);
            this.labelControl7.TabIndex = 16;
            this.labelControl7.Text = "User Name:";
            // 
            // pwdTextEdit
            // 
            this.pwdTextEdit.Location = new System.Drawing.Point(95, 43);
            this.pwdTextEdit.Name = "pwdTextEdit";
            this.pwdTextEdit.Properties.PasswordChar = '*';
            this.pwdTextEdit.Size = new System.Drawing.Size(148, 20);
            this.pwdTextEdit.TabIndex = 1;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(28, 45);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(50, 13);
            this.labelControl6.TabIndex = 17;
            this.labelControl6.Text = "Password:";
            // 
            // sqlUsrNameTextEdit
            // 
            this.sqlUsrNameTextEdit.Location = new System.Drawing.Point(95, 11);
            this.sqlUsrNameTextEdit.Name = "sqlUsrNameTextEdit";
            this.sqlUsrNameTextEdit.Size = new System.Drawing.Size(148, 20);
            this.sqlUsrNameTextEdit.TabIndex = 0;
            // 
            // checkWindowsAuth
            // 
            this.checkWindowsAuth.EditValue = true;
            this.checkWindowsAuth.Location = new System.Drawing.Point(18, 70);
            this.checkWindowsAuth.Name = "checkWindowsAuth";
            this.checkWindowsAuth.Properties.Caption = "Using Windows Authentication";
            this.checkWindowsAuth.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkWindowsAuth.Properties.RadioGroupIndex = 1;
            this.checkWindowsAuth.Size = new System.Drawing.Size(270, 19);
            this.checkWindowsAuth.TabIndex = 2;
            // 
            // checkSQLAuth
            // 
            this.checkSQLAuth.Location = new System.Drawing.Point(18, 119);
            this.checkSQLAuth.Name = "checkSQLAuth";
            this.checkSQLAuth.Properties.Caption = "";
            this.checkSQLAuth.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkSQLAuth.Properties.RadioGroupIndex = 1;
            this.checkSQLAuth.Size = new System.Drawing.Size(22, 19);
            this.checkSQLAuth.TabIndex = 14;
            this.checkSQLAuth.TabStop = false;
            // 
            // messageMemoEdit
            // 
            this.messageMemoEdit.Location = new System.Drawing.Point(5, 234);
            this.messageMemoEdit.Name = "messageMemoEdit";
            this.messageMemoEdit.Size = new System.Drawing.Size(307, 76);
            this.messageMemoEdit.TabIndex = 15;
            this.messageMemoEdit.UseOptimizedRendering = true;
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.labelControl3);
            this.xtraTabPage1.Controls.Add(this.spinEdit2);
            this.xtraTabPage1.Controls.Add(this.spinEdit1);
            this.xtraTabPage1.Controls.Add(this.checkEdit3);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(322, 345);
            this.xtraTabPage1.Text = "Advanced Setting";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(146, 50);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(10, 13);
            this.labelControl3.TabIndex = 2;
            this.labelControl3.Text = "to";
            // 
            // spinEdit2
            // 
            this.spinEdit2.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEdit2.Enabled = false;
            this.spinEdit2.Location = new System.Drawing.Point(162, 47);
            this.spinEdit2.Name = "spinEdit2";
            this.spinEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit2.Properties.Mask.EditMask = "f0";
            this.spinEdit2.Size = new System.Drawing.Size(118, 20);
            this.spinEdit2.TabIndex = 1;
            // 
            // spinEdit1
            // 
            this.spinEdit1.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEdit1.Enabled = false;
            this.spinEdit1.Location = new System.Drawing.Point(15, 47);
            this.spinEdit1.Name = "spinEdit1";
            this.spinEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit1.Properties.Mask.EditMask = "f0";
            this.spinEdit1.Size = new System.Drawing.Size(125, 20);
            this.spinEdit1.TabIndex = 1;
            // 
            // checkEdit3
            // 
            this.checkEdit3.Location = new System.Drawing.Point(13, 22);
            this.checkEdit3.Name = "checkEdit3";
            this.checkEdit3.Properties.Caption = "Road Account Range";
            this.checkEdit3.Size = new System.Drawing.Size(143, 19);
            this.checkEdit3.TabIndex = 0;
            this.checkEdit3.CheckedChanged += new System.EventHandler(this.checkEdit3_CheckedChanged);
            // 
            // saveConfigurationButton
            // 
            this.saveConfigurationButton.Location = new System.Drawing.Point(169, 391);
            this.saveConfigurationButton.Name = "saveConfigurationButton";
            this.saveConfigurationButton.Size = new System.Drawing.Size(75, 23);
            this.saveConfigurationButton.TabIndex = 22;
            this.saveConfigurationButton.Text = "Save";
            this.saveConfigurationButton.Click += new System.EventHandler(this.saveConfigurationButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(256, 391);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(75, 23);
            this.closeButton.TabIndex = 22;
            this.closeButton.Text = "Close";
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // AuthorityIntegrationConfigurationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(347, 416);
            this.Controls.Add(this.xtraTabControl1);
            this.Controls.Add(this.saveConfigurationButton);
            this.Controls.Add(this.closeButton);
            this.Name = "AuthorityIntegrationConfigurationForm";
            this.Text = "Report Data Source Configuration";
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sourceInformixCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sourceSQLServerCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl3)).EndInit();
            this.xtraTabControl3.ResumeLayout(false);
            this.tabPageInformix.ResumeLayout(false);
            this.tabPageInformix.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dsnTextEdit.Properties)).EndInit();
            this.tabPageSQL.ResumeLayout(false);
            this.tabPageSQL.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.serverTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dbTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SQLAuthpanel)).EndInit();
            this.SQLAuthpanel.ResumeLayout(false);
            this.SQLAuthpanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pwdTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sqlUsrNameTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkWindowsAuth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkSQLAuth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.messageMemoEdit.Properties)).EndInit();
            this.xtraTabPage1.ResumeLayout(false);
            this.xtraTabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit3.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl3;
        private DevExpress.XtraTab.XtraTabPage tabPageSQL;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit serverTextEdit;
        private DevExpress.XtraEditors.TextEdit dbTextEdit;
        private DevExpress.XtraEditors.PanelControl SQLAuthpanel;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.TextEdit pwdTextEdit;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.TextEdit sqlUsrNameTextEdit;
        private DevExpress.XtraEditors.CheckEdit checkWindowsAuth;
        private DevExpress.XtraEditors.CheckEdit checkSQLAuth;
        private DevExpress.XtraTab.XtraTabPage tabPageInformix;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit dsnTextEdit;
        private DevExpress.XtraEditors.MemoEdit messageMemoEdit;
        private DevExpress.XtraEditors.SimpleButton testConnectionButton;
        private DevExpress.XtraEditors.SimpleButton saveConfigurationButton;
        private DevExpress.XtraEditors.SimpleButton closeButton;
        private DevExpress.XtraEditors.CheckEdit sourceInformixCheckEdit;
        private DevExpress.XtraEditors.CheckEdit sourceSQLServerCheckEdit;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.SpinEdit spinEdit2;
        private DevExpress.XtraEditors.SpinEdit spinEdit1;
        private DevExpress.XtraEditors.CheckEdit checkEdit3;
    }
}
