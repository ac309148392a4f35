namespace MyData.Admin
{
    partial class AdminForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdminForm));
            this.wizardPageWelcome = new Crownwood.Magic.Controls.WizardPage();
            this.richTextBoxReadme = new System.Windows.Forms.RichTextBox();
            this.wizardPageConfig = new Crownwood.Magic.Controls.WizardPage();
            this.layoutControl3 = new DevExpress.XtraLayout.LayoutControl();
            this.buttonGlobalConfigDialog = new System.Windows.Forms.Button();
            this.labelGlobalConfigDialog = new DevExpress.XtraEditors.LabelControl();
            this.buttonGlobalConfigNew = new System.Windows.Forms.Button();
            this.buttonGlobalConfigOpen = new System.Windows.Forms.Button();
            this.textBoxGlobalConfigPath = new System.Windows.Forms.TextBox();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem7 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem8 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.wizardPageOperation = new Crownwood.Magic.Controls.WizardPage();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.reportIssueButton1 = new System.Windows.Forms.Button();
            this.btnTest = new DevExpress.XtraEditors.SimpleButton();
            this.txtPassword = new DevExpress.XtraEditors.TextEdit();
            this.txtUserName = new DevExpress.XtraEditors.TextEdit();
            this.txtDomain = new DevExpress.XtraEditors.TextEdit();
            this.btnInstallUpgrade = new DevExpress.XtraEditors.SimpleButton();
            this.radioGroupRunAs = new DevExpress.XtraEditors.RadioGroup();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemRadioGrpRunAs = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupAuthentication = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItembtnInstall = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItembtnTest = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem9 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem10 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.wizardPageLicense = new Crownwood.Magic.Controls.WizardPage();
            this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            this.reportIssuebutton2 = new System.Windows.Forms.Button();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem11 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.syncMultipleControlInstallProgress = new Cysalix.Controls.ProgressControl.Multiple.Views.SyncMultipleControl();
            this.layoutControlItemProgress = new DevExpress.XtraLayout.LayoutControlItem();
            this.loadLicenceControl = new Cysalix.Licence.UI.Controls.LoadLicenceControl();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.wizardPageWelcome.SuspendLayout();
            this.wizardPageConfig.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl3)).BeginInit();
            this.layoutControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            this.wizardPageOperation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDomain.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupRunAs.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemRadioGrpRunAs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupAuthentication)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItembtnInstall)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItembtnTest)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.wizardPageLicense.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
            this.layoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemProgress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            this.SuspendLayout();
            // 
            // wizardControl
            // 
            this.wizardControl.Picture = null;
            this.wizardControl.SelectedIndex = 0;
            this.wizardControl.ShowCancelButton = Crownwood.Magic.Controls.WizardControl.Status.No;
            this.wizardControl.ShowCloseButton = Crownwood.Magic.Controls.WizardControl.Status.Yes;
            this.wizardControl.ShowFinishButton = Crownwood.Magic.Controls.WizardControl.Status.No;
            this.wizardControl.Size = new System.Drawing.Size(420, 543);
            this.wizardControl.Title = "Cysalix myData Admin Utility";
            this.wizardControl.WizardPages.AddRange(new Crownwood.Magic.Controls.WizardPage[] {
            this.wizardPageWelcome,
            this.wizardPageConfig,
            this.wizardPageOperation,
            this.wizardPageLicense});
            this.wizardControl.WizardPageEnter += new Crownwood.Magic.Controls.WizardControl.WizardPageHandler(this.wizardControl_WizardPageEnter);
            this.wizardControl.NextClick += new System.ComponentModel.CancelEventHandler(this.wizardControl_NextClick);
            // 
            // wizardPageWelcome
            // 
            this.wizardPageWelcome.CaptionTitle = "Welcome";
            this.wizardPageWelcome.Controls.Add(this.richTextBoxReadme);
            this.wizardPageWelcome.FullPage = false;
            this.wizardPageWelcome.Location = new System.Drawing.Point(0, 0);
            this.wizardPageWelcome.Name = "wizardPageWelcome";
            this.wizardPageWelcome.Size = new System.Drawing.Size(420, 414);
            this.wizardPageWelcome.SubTitle = "Welcome to Cysalix myData";
            this.wizardPageWelcome.TabIndex = 3;
            this.wizardPageWelcome.Title = "Welcome";
            // 
            // richTextBoxReadme
            // 
            this.richTextBoxReadme.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBoxReadme.Cursor = System.Windows.Forms.Cursors.Default;
            this.richTextBoxReadme.Location = new System.Drawing.Point(12, 16);
            this.richTextBoxReadme.Name = "richTextBoxReadme";
            this.richTextBoxReadme.ReadOnly = true;
            this.richTextBoxReadme.Size = new System.Drawing.Size(392, 248);
            this.richTextBoxReadme.TabIndex = 0;
            this.richTextBoxReadme.TabStop = false;
            this.richTextBoxReadme.Text = "";
            // 
            // wizardPageConfig
            // 
            this.wizardPageConfig.CaptionTitle = "Global Config";
            this.wizardPageConfig.Controls.Add(this.layoutControl3);
            this.wizardPageConfig.FullPage = false;
            this.wizardPageConfig.Location = new System.Drawing.Point(0, 0);
            this.wizardPageConfig.Name = "wizardPageConfig";
            this.wizardPageConfig.Selected = false;
            this.wizardPageConfig.Size = new System.Drawing.Size(420, 414);
            this.wizardPageConfig.SubTitle = "Please setup the global configuration file for all users - this includes the sett" +
    "ings for the database connection and agency information.";
            this.wizardPageConfig.TabIndex = 6;
            this.wizardPageConfig.Title = "Global Config";
            // 
            // layoutControl3
            // 
            this.layoutControl3.AllowCustomizationMenu = false;
            this.layoutControl3.Controls.Add(this.buttonGlobalConfigDialog);
            this.layoutControl3.Controls.Add(this.labelGlobalConfigDialog);
            this.layoutControl3.Controls.Add(this.buttonGlobalConfigNew);
            this.layoutControl3.Controls.Add(this.buttonGlobalConfigOpen);
            this.layoutControl3.Controls.Add(this.textBoxGlobalConfigPath);
            this.layoutControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl3.Location = new System.Drawing.Point(0, 0);
            this.layoutControl3.Name = "layoutControl3";
            this.layoutControl3.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(756, 255, 250, 350);
            this.layoutControl3.Root = this.layoutControlGroup4;
            this.layoutControl3.Size = new System.Drawing.Size(420, 414);
            this.layoutControl3.TabIndex = 6;
            this.layoutControl3.Text = "layoutControl3";
            // 
            // buttonGlobalConfigDialog
            // 
            this.buttonGlobalConfigDialog.Enabled = false;
            this.buttonGlobalConfigDialog.Location = new System.Drawing.Point(257, 223);
            this.buttonGlobalConfigDialog.Name = "buttonGlobalConfigDialog";
            this.buttonGlobalConfigDialog.Size = new System.Drawing.Size(151, 24);
            this.buttonGlobalConfigDialog.TabIndex = 0;
            this.buttonGlobalConfigDialog.Text = "Open Configuration Page";
            this.buttonGlobalConfigDialog.UseVisualStyleBackColor = true;
            this.buttonGlobalConfigDialog.Click += new System.EventHandler(this.buttonGlobalConfigDialog_Click);
            // 
            // labelGlobalConfigDialog
            // 
            this.labelGlobalConfigDialog.Location = new System.Drawing.Point(12, 180);
            this.labelGlobalConfigDialog.Name = "labelGlobalConfigDialog";
            this.labelGlobalConfigDialog.Size = new System.Drawing.Size(386, 39);
            this.labelGlobalConfigDialog.StyleController = this.layoutControl3;
            this.labelGlobalConfigDialog.TabIndex = 5;
            this.labelGlobalConfigDialog.Text = resources.GetString("labelGlobalConfigDialog.Text");
            // 
            // buttonGlobalConfigNew
            // 
            this.buttonGlobalConfigNew.Location = new System.Drawing.Point(220, 52);
            this.buttonGlobalConfigNew.Name = "buttonGlobalConfigNew";
            this.buttonGlobalConfigNew.Size = new System.Drawing.Size(92, 24);
            this.buttonGlobalConfigNew.TabIndex = 4;
            this.buttonGlobalConfigNew.Text = "New...";
            this.buttonGlobalConfigNew.UseVisualStyleBackColor = true;
            this.buttonGlobalConfigNew.Click += new System.EventHandler(this.buttonGlobalConfigNew_Click);
            // 
            // buttonGlobalConfigOpen
            // 
            this.buttonGlobalConfigOpen.Location = new System.Drawing.Point(316, 52);
            this.buttonGlobalConfigOpen.Name = "buttonGlobalConfigOpen";
            this.buttonGlobalConfigOpen.Size = new System.Drawing.Size(92, 24);
            this.buttonGlobalConfigOpen.TabIndex = 3;
            this.buttonGlobalConfigOpen.Text = "Open...";
            this.buttonGlobalConfigOpen.UseVisualStyleBackColor = true;
            this.buttonGlobalConfigOpen.Click += new System.EventHandler(this.buttonGlobalConfigOpen_Click);
            // 
            // textBoxGlobalConfigPath
            // 
            this.textBoxGlobalConfigPath.Location = new System.Drawing.Point(12, 28);
            this.textBoxGlobalConfigPath.Name = "textBoxGlobalConfigPath";
            this.textBoxGlobalConfigPath.Size = new System.Drawing.Size(392, 20);
            this.textBoxGlobalConfigPath.TabIndex = 2;
            this.textBoxGlobalConfigPath.TextChanged += new System.EventHandler(this.textBoxGlobalConfigPath_TextChanged);
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.CustomizationFormText = "layoutControlGroup4";
            this.layoutControlGroup4.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup4.GroupBordersVisible = false;
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4,
            this.layoutControlItem12,
            this.layoutControlItem13,
            this.emptySpaceItem4,
            this.emptySpaceItem6,
            this.layoutControlItem14,
            this.emptySpaceItem7,
            this.emptySpaceItem8,
            this.layoutControlItem15});
            this.layoutControlGroup4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup4.Name = "layoutControlGroup4";
            this.layoutControlGroup4.Size = new System.Drawing.Size(420, 414);
            this.layoutControlGroup4.Text = "layoutControlGroup4";
            this.layoutControlGroup4.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.textBoxGlobalConfigPath;
            this.layoutControlItem4.CustomizationFormText = "Global Configuration Path:";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(396, 40);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(396, 40);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(400, 40);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.Text = "Global Configuration Path:";
            this.layoutControlItem4.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(126, 13);
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.buttonGlobalConfigNew;
            this.layoutControlItem12.CustomizationFormText = "layoutControlItem12";
            this.layoutControlItem12.Location = new System.Drawing.Point(208, 40);
            this.layoutControlItem12.MaxSize = new System.Drawing.Size(96, 28);
            this.layoutControlItem12.MinSize = new System.Drawing.Size(96, 28);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(96, 28);
            this.layoutControlItem12.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem12.Text = "layoutControlItem12";
            this.layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem12.TextToControlDistance = 0;
            this.layoutControlItem12.TextVisible = false;
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.buttonGlobalConfigOpen;
            this.layoutControlItem13.CustomizationFormText = "layoutControlItem13";
            this.layoutControlItem13.Location = new System.Drawing.Point(304, 40);
            this.layoutControlItem13.MaxSize = new System.Drawing.Size(96, 28);
            this.layoutControlItem13.MinSize = new System.Drawing.Size(96, 28);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(96, 28);
            this.layoutControlItem13.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem13.Text = "layoutControlItem13";
            this.layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem13.TextToControlDistance = 0;
            this.layoutControlItem13.TextVisible = false;
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.CustomizationFormText = "emptySpaceItem4";
            this.emptySpaceItem4.Location = new System.Drawing.Point(0, 40);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(208, 28);
            this.emptySpaceItem4.Text = "emptySpaceItem4";
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem6
            // 
            this.emptySpaceItem6.AllowHotTrack = false;
            this.emptySpaceItem6.CustomizationFormText = "emptySpaceItem6";
            this.emptySpaceItem6.Location = new System.Drawing.Point(0, 68);
            this.emptySpaceItem6.MaxSize = new System.Drawing.Size(0, 100);
            this.emptySpaceItem6.MinSize = new System.Drawing.Size(10, 100);
            this.emptySpaceItem6.Name = "emptySpaceItem6";
            this.emptySpaceItem6.Size = new System.Drawing.Size(400, 100);
            this.emptySpaceItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem6.Text = "emptySpaceItem6";
            this.emptySpaceItem6.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.labelGlobalConfigDialog;
            this.layoutControlItem14.CustomizationFormText = "layoutControlItem14";
            this.layoutControlItem14.Location = new System.Drawing.Point(0, 168);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(400, 43);
            this.layoutControlItem14.Text = "layoutControlItem14";
            this.layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem14.TextToControlDistance = 0;
            this.layoutControlItem14.TextVisible = false;
            // 
            // emptySpaceItem7
            // 
            this.emptySpaceItem7.AllowHotTrack = false;
            this.emptySpaceItem7.CustomizationFormText = "emptySpaceItem7";
            this.emptySpaceItem7.Location = new System.Drawing.Point(0, 239);
            this.emptySpaceItem7.Name = "emptySpaceItem7";
            this.emptySpaceItem7.Size = new System.Drawing.Size(400, 155);
            this.emptySpaceItem7.Text = "emptySpaceItem7";
            this.emptySpaceItem7.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem8
            // 
            this.emptySpaceItem8.AllowHotTrack = false;
            this.emptySpaceItem8.CustomizationFormText = "emptySpaceItem8";
            this.emptySpaceItem8.Location = new System.Drawing.Point(0, 211);
            this.emptySpaceItem8.Name = "emptySpaceItem8";
            this.emptySpaceItem8.Size = new System.Drawing.Size(245, 28);
            this.emptySpaceItem8.Text = "emptySpaceItem8";
            this.emptySpaceItem8.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.buttonGlobalConfigDialog;
            this.layoutControlItem15.CustomizationFormText = "layoutControlItem15";
            this.layoutControlItem15.Location = new System.Drawing.Point(245, 211);
            this.layoutControlItem15.MaxSize = new System.Drawing.Size(155, 28);
            this.layoutControlItem15.MinSize = new System.Drawing.Size(155, 28);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(155, 28);
            this.layoutControlItem15.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem15.Text = "layoutControlItem15";
            this.layoutControlItem15.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem15.TextToControlDistance = 0;
            this.layoutControlItem15.TextVisible = false;
            // 
            // wizardPageOperation
            // 
            this.wizardPageOperation.CaptionTitle = "Verify Database";
            this.wizardPageOperation.Controls.Add(this.layoutControl1);
            this.wizardPageOperation.FullPage = false;
            this.wizardPageOperation.Location = new System.Drawing.Point(0, 0);
            this.wizardPageOperation.Name = "wizardPageOperation";
            this.wizardPageOperation.Selected = false;
            this.wizardPageOperation.Size = new System.Drawing.Size(420, 414);
            this.wizardPageOperation.SubTitle = "Please verify the database settings in order to build and populate the database i" +
    "f it doesn\'t exist.";
            this.wizardPageOperation.TabIndex = 7;
            this.wizardPageOperation.Title = "Verify Database";
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomizationMenu = false;
            this.layoutControl1.Controls.Add(this.reportIssueButton1);
            this.layoutControl1.Controls.Add(this.syncMultipleControlInstallProgress);
            this.layoutControl1.Controls.Add(this.btnTest);
            this.layoutControl1.Controls.Add(this.txtPassword);
            this.layoutControl1.Controls.Add(this.txtUserName);
            this.layoutControl1.Controls.Add(this.txtDomain);
            this.layoutControl1.Controls.Add(this.btnInstallUpgrade);
            this.layoutControl1.Controls.Add(this.radioGroupRunAs);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1135, 262, 250, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(420, 414);
            this.layoutControl1.TabIndex = 4;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // reportIssueButton1
            // 
            this.reportIssueButton1.Location = new System.Drawing.Point(245, 377);
            this.reportIssueButton1.Name = "reportIssueButton1";
            this.reportIssueButton1.Size = new System.Drawing.Size(163, 25);
            this.reportIssueButton1.TabIndex = 13;
            this.reportIssueButton1.Text = "Report Issue";
            this.reportIssueButton1.UseVisualStyleBackColor = true;
            this.reportIssueButton1.Click += new System.EventHandler(this.buttonReportIssue_Click);
            // 
            // btnTest
            // 
            this.btnTest.Location = new System.Drawing.Point(302, 48);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(106, 22);
            this.btnTest.StyleController = this.layoutControl1;
            this.btnTest.TabIndex = 11;
            this.btnTest.Text = "&Test Configurations";
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(142, 122);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Properties.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(138, 20);
            this.txtPassword.StyleController = this.layoutControl1;
            this.txtPassword.TabIndex = 10;
            this.txtPassword.EditValueChanged += new System.EventHandler(this.txtPassword_EditValueChanged);
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new System.Drawing.Point(142, 98);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(138, 20);
            this.txtUserName.StyleController = this.layoutControl1;
            this.txtUserName.TabIndex = 9;
            this.txtUserName.EditValueChanged += new System.EventHandler(this.txtUserName_EditValueChanged);
            // 
            // txtDomain
            // 
            this.txtDomain.Location = new System.Drawing.Point(142, 74);
            this.txtDomain.Name = "txtDomain";
            this.txtDomain.Size = new System.Drawing.Size(138, 20);
            this.txtDomain.StyleController = this.layoutControl1;
            this.txtDomain.TabIndex = 8;
            this.txtDomain.EditValueChanged += new System.EventHandler(this.txtDomain_EditValueChanged);
            // 
            // btnInstallUpgrade
            // 
            this.btnInstallUpgrade.Location = new System.Drawing.Point(302, 22);
            this.btnInstallUpgrade.Name = "btnInstallUpgrade";
            this.btnInstallUpgrade.Size = new System.Drawing.Size(106, 22);
            this.btnInstallUpgrade.StyleController = this.layoutControl1;
            this.btnInstallUpgrade.TabIndex = 5;
            this.btnInstallUpgrade.Text = "&Install/Upgrade";
            this.btnInstallUpgrade.Click += new System.EventHandler(this.buttonDatabaseInstall_Click);
            // 
            // radioGroupRunAs
            // 
            this.radioGroupRunAs.EditValue = "CurrentUser";
            this.radioGroupRunAs.Location = new System.Drawing.Point(12, 28);
            this.radioGroupRunAs.Margin = new System.Windows.Forms.Padding(0);
            this.radioGroupRunAs.Name = "radioGroupRunAs";
            this.radioGroupRunAs.Properties.Columns = 1;
            this.radioGroupRunAs.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("CurrentUser", "Use Current User\'s Credentials"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("DifferentUser", "Use Different User\'s Credentials")});
            this.radioGroupRunAs.Size = new System.Drawing.Size(286, 42);
            this.radioGroupRunAs.StyleController = this.layoutControl1;
            this.radioGroupRunAs.TabIndex = 7;
            this.radioGroupRunAs.SelectedIndexChanged += new System.EventHandler(this.radioGroupRunAs_SelectedIndexChanged);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "Root";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemRadioGrpRunAs,
            this.layoutControlGroupAuthentication,
            this.layoutControlItembtnInstall,
            this.layoutControlItembtnTest,
            this.layoutControlItemProgress,
            this.emptySpaceItem9,
            this.emptySpaceItem10,
            this.layoutControlItem16});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(420, 414);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItemRadioGrpRunAs
            // 
            this.layoutControlItemRadioGrpRunAs.Control = this.radioGroupRunAs;
            this.layoutControlItemRadioGrpRunAs.CustomizationFormText = "Run As";
            this.layoutControlItemRadioGrpRunAs.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemRadioGrpRunAs.Name = "layoutControlItemRadioGrpRunAs";
            this.layoutControlItemRadioGrpRunAs.Size = new System.Drawing.Size(290, 62);
            this.layoutControlItemRadioGrpRunAs.Text = "SQL Server Authentication";
            this.layoutControlItemRadioGrpRunAs.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemRadioGrpRunAs.TextSize = new System.Drawing.Size(127, 13);
            // 
            // layoutControlGroupAuthentication
            // 
            this.layoutControlGroupAuthentication.CustomizationFormText = "Windows Credentials";
            this.layoutControlGroupAuthentication.ExpandButtonLocation = DevExpress.Utils.GroupElementLocation.BeforeText;
            this.layoutControlGroupAuthentication.ExpandButtonVisible = true;
            this.layoutControlGroupAuthentication.Expanded = false;
            this.layoutControlGroupAuthentication.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.layoutControlItem9,
            this.emptySpaceItem2});
            this.layoutControlGroupAuthentication.Location = new System.Drawing.Point(0, 62);
            this.layoutControlGroupAuthentication.Name = "layoutControlGroupAuthentication";
            this.layoutControlGroupAuthentication.Size = new System.Drawing.Size(400, 28);
            this.layoutControlGroupAuthentication.Text = "Windows Credentials";
            this.layoutControlGroupAuthentication.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.txtDomain;
            this.layoutControlItem7.CustomizationFormText = "Domain:";
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem7.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(110, 24);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(272, 24);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.Text = "Domain:";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(127, 13);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.txtUserName;
            this.layoutControlItem8.CustomizationFormText = "Username:";
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem8.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem8.MinSize = new System.Drawing.Size(110, 24);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(272, 24);
            this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem8.Text = "Username:";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(127, 13);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.txtPassword;
            this.layoutControlItem9.CustomizationFormText = "Password:";
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem9.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem9.MinSize = new System.Drawing.Size(110, 24);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(272, 24);
            this.layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem9.Text = "Password:";
            this.layoutControlItem9.TextSize = new System.Drawing.Size(127, 13);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(272, 0);
            this.emptySpaceItem2.MaxSize = new System.Drawing.Size(100, 0);
            this.emptySpaceItem2.MinSize = new System.Drawing.Size(100, 10);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(100, 72);
            this.emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem2.Text = "emptySpaceItem2";
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItembtnInstall
            // 
            this.layoutControlItembtnInstall.Control = this.btnInstallUpgrade;
            this.layoutControlItembtnInstall.CustomizationFormText = "Install/Upgrade";
            this.layoutControlItembtnInstall.Location = new System.Drawing.Point(290, 10);
            this.layoutControlItembtnInstall.MaxSize = new System.Drawing.Size(110, 26);
            this.layoutControlItembtnInstall.MinSize = new System.Drawing.Size(110, 26);
            this.layoutControlItembtnInstall.Name = "layoutControlItembtnInstall";
            this.layoutControlItembtnInstall.Size = new System.Drawing.Size(110, 26);
            this.layoutControlItembtnInstall.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItembtnInstall.Text = "layoutControlItembtnInstall";
            this.layoutControlItembtnInstall.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItembtnInstall.TextToControlDistance = 0;
            this.layoutControlItembtnInstall.TextVisible = false;
            // 
            // layoutControlItembtnTest
            // 
            this.layoutControlItembtnTest.Control = this.btnTest;
            this.layoutControlItembtnTest.CustomizationFormText = "Test";
            this.layoutControlItembtnTest.Location = new System.Drawing.Point(290, 36);
            this.layoutControlItembtnTest.MaxSize = new System.Drawing.Size(110, 26);
            this.layoutControlItembtnTest.MinSize = new System.Drawing.Size(110, 26);
            this.layoutControlItembtnTest.Name = "layoutControlItembtnTest";
            this.layoutControlItembtnTest.Size = new System.Drawing.Size(110, 26);
            this.layoutControlItembtnTest.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItembtnTest.Text = "layoutControlItembtnTest";
            this.layoutControlItembtnTest.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItembtnTest.TextToControlDistance = 0;
            this.layoutControlItembtnTest.TextVisible = false;
            // 
            // emptySpaceItem9
            // 
            this.emptySpaceItem9.AllowHotTrack = false;
            this.emptySpaceItem9.CustomizationFormText = "emptySpaceItem9";
            this.emptySpaceItem9.Location = new System.Drawing.Point(290, 0);
            this.emptySpaceItem9.MaxSize = new System.Drawing.Size(0, 10);
            this.emptySpaceItem9.MinSize = new System.Drawing.Size(10, 10);
            this.emptySpaceItem9.Name = "emptySpaceItem9";
            this.emptySpaceItem9.Size = new System.Drawing.Size(110, 10);
            this.emptySpaceItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem9.Text = "emptySpaceItem9";
            this.emptySpaceItem9.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem10
            // 
            this.emptySpaceItem10.AllowHotTrack = false;
            this.emptySpaceItem10.CustomizationFormText = "emptySpaceItem10";
            this.emptySpaceItem10.Location = new System.Drawing.Point(0, 365);
            this.emptySpaceItem10.MaxSize = new System.Drawing.Size(233, 29);
            this.emptySpaceItem10.MinSize = new System.Drawing.Size(233, 29);
            this.emptySpaceItem10.Name = "emptySpaceItem10";
            this.emptySpaceItem10.Size = new System.Drawing.Size(233, 29);
            this.emptySpaceItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem10.Text = "emptySpaceItem10";
            this.emptySpaceItem10.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.reportIssueButton1;
            this.layoutControlItem16.CustomizationFormText = "layoutControlItem16";
            this.layoutControlItem16.Location = new System.Drawing.Point(233, 365);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(167, 29);
            this.layoutControlItem16.Text = "layoutControlItem16";
            this.layoutControlItem16.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem16.TextToControlDistance = 0;
            this.layoutControlItem16.TextVisible = false;
            // 
            // errorProvider
            // 
            this.errorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider.ContainerControl = this;
            // 
            // wizardPageLicense
            // 
            this.wizardPageLicense.CaptionTitle = "Licence Configuration";
            this.wizardPageLicense.Controls.Add(this.layoutControl2);
            this.wizardPageLicense.FullPage = false;
            this.wizardPageLicense.Location = new System.Drawing.Point(0, 0);
            this.wizardPageLicense.Name = "wizardPageLicense";
            this.wizardPageLicense.Selected = false;
            this.wizardPageLicense.Size = new System.Drawing.Size(420, 414);
            this.wizardPageLicense.SubTitle = "View/Update Licence to Database";
            this.wizardPageLicense.TabIndex = 8;
            this.wizardPageLicense.Title = "Licence Configuration";
            // 
            // layoutControl2
            // 
            this.layoutControl2.AllowCustomizationMenu = false;
            this.layoutControl2.Controls.Add(this.reportIssuebutton2);
            this.layoutControl2.Controls.Add(this.loadLicenceControl);
            this.layoutControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl2.Location = new System.Drawing.Point(0, 0);
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(567, 227, 250, 350);
            this.layoutControl2.Root = this.layoutControlGroup2;
            this.layoutControl2.Size = new System.Drawing.Size(420, 414);
            this.layoutControl2.TabIndex = 19;
            this.layoutControl2.Text = "layoutControl2";
            // 
            // reportIssuebutton2
            // 
            this.reportIssuebutton2.Location = new System.Drawing.Point(246, 377);
            this.reportIssuebutton2.Name = "reportIssuebutton2";
            this.reportIssuebutton2.Size = new System.Drawing.Size(162, 25);
            this.reportIssuebutton2.TabIndex = 14;
            this.reportIssuebutton2.Text = "Report Issue";
            this.reportIssuebutton2.UseVisualStyleBackColor = true;
            this.reportIssuebutton2.Click += new System.EventHandler(this.buttonReportIssue_Click);
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CustomizationFormText = "Root";
            this.layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem11,
            this.layoutControlItem17,
            this.layoutControlItem18});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "Root";
            this.layoutControlGroup2.Size = new System.Drawing.Size(420, 414);
            this.layoutControlGroup2.Text = "Root";
            this.layoutControlGroup2.TextVisible = false;
            // 
            // emptySpaceItem11
            // 
            this.emptySpaceItem11.AllowHotTrack = false;
            this.emptySpaceItem11.CustomizationFormText = "emptySpaceItem11";
            this.emptySpaceItem11.Location = new System.Drawing.Point(0, 365);
            this.emptySpaceItem11.MaxSize = new System.Drawing.Size(234, 29);
            this.emptySpaceItem11.MinSize = new System.Drawing.Size(234, 29);
            this.emptySpaceItem11.Name = "emptySpaceItem11";
            this.emptySpaceItem11.Size = new System.Drawing.Size(234, 29);
            this.emptySpaceItem11.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem11.Text = "emptySpaceItem11";
            this.emptySpaceItem11.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.reportIssuebutton2;
            this.layoutControlItem17.CustomizationFormText = "layoutControlItem17";
            this.layoutControlItem17.Location = new System.Drawing.Point(234, 365);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(166, 29);
            this.layoutControlItem17.Text = "layoutControlItem17";
            this.layoutControlItem17.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem17.TextToControlDistance = 0;
            this.layoutControlItem17.TextVisible = false;
            // 
            // syncMultipleControlInstallProgress
            // 
            this.syncMultipleControlInstallProgress.IsMarqueeBar = false;
            this.syncMultipleControlInstallProgress.IsProgressBar = false;
            this.syncMultipleControlInstallProgress.ItemColumnCaption = "Item";
            this.syncMultipleControlInstallProgress.Location = new System.Drawing.Point(10, 100);
            this.syncMultipleControlInstallProgress.Name = "syncMultipleControlInstallProgress";
            this.syncMultipleControlInstallProgress.Presenter = null;
            this.syncMultipleControlInstallProgress.ProgressBarMaximum = 0;
            this.syncMultipleControlInstallProgress.Size = new System.Drawing.Size(400, 275);
            this.syncMultipleControlInstallProgress.TabIndex = 12;
            // 
            // layoutControlItemProgress
            // 
            this.layoutControlItemProgress.Control = this.syncMultipleControlInstallProgress;
            this.layoutControlItemProgress.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItemProgress.Location = new System.Drawing.Point(0, 90);
            this.layoutControlItemProgress.Name = "layoutControlItemProgress";
            this.layoutControlItemProgress.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItemProgress.ShowInCustomizationForm = false;
            this.layoutControlItemProgress.Size = new System.Drawing.Size(400, 275);
            this.layoutControlItemProgress.Text = "layoutControlItemProgress";
            this.layoutControlItemProgress.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemProgress.TextToControlDistance = 0;
            this.layoutControlItemProgress.TextVisible = false;
            this.layoutControlItemProgress.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // loadLicenceControl
            // 
            this.loadLicenceControl.Location = new System.Drawing.Point(12, 12);
            this.loadLicenceControl.Name = "loadLicenceControl";
            this.loadLicenceControl.Size = new System.Drawing.Size(396, 361);
            this.loadLicenceControl.TabIndex = 15;
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.loadLicenceControl;
            this.layoutControlItem18.CustomizationFormText = "layoutControlItem18";
            this.layoutControlItem18.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Size = new System.Drawing.Size(400, 365);
            this.layoutControlItem18.Text = "layoutControlItem18";
            this.layoutControlItem18.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem18.TextToControlDistance = 0;
            this.layoutControlItem18.TextVisible = false;
            // 
            // AdminForm
            // 
            this.ClientSize = new System.Drawing.Size(420, 543);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AdminForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Admin Utility";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AdminForm_FormClosing);
            this.Load += new System.EventHandler(this.AdminForm_Load);
            this.wizardPageWelcome.ResumeLayout(false);
            this.wizardPageConfig.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl3)).EndInit();
            this.layoutControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            this.wizardPageOperation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDomain.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupRunAs.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemRadioGrpRunAs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupAuthentication)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItembtnInstall)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItembtnTest)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.wizardPageLicense.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
            this.layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemProgress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Crownwood.Magic.Controls.WizardPage wizardPageWelcome;
        private Crownwood.Magic.Controls.WizardPage wizardPageConfig;
        private Crownwood.Magic.Controls.WizardPage wizardPageOperation;
        private System.Windows.Forms.RichTextBox richTextBoxReadme;
        private System.Windows.Forms.Button buttonGlobalConfigDialog;
        private System.Windows.Forms.Button buttonGlobalConfigNew;
        private System.Windows.Forms.Button buttonGlobalConfigOpen;
        private System.Windows.Forms.TextBox textBoxGlobalConfigPath;
        private DevExpress.XtraEditors.LabelControl labelGlobalConfigDialog;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private Crownwood.Magic.Controls.WizardPage wizardPageLicense;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton btnInstallUpgrade;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItembtnInstall;
        private DevExpress.XtraEditors.RadioGroup radioGroupRunAs;
        private DevExpress.XtraEditors.TextEdit txtPassword;
        private DevExpress.XtraEditors.TextEdit txtUserName;
        private DevExpress.XtraEditors.TextEdit txtDomain;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemRadioGrpRunAs;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupAuthentication;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraEditors.SimpleButton btnTest;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItembtnTest;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private Cysalix.Controls.ProgressControl.Multiple.Views.SyncMultipleControl syncMultipleControlInstallProgress;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemProgress;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControl layoutControl3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem8;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem9;
        private System.Windows.Forms.Button reportIssueButton1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private System.Windows.Forms.Button reportIssuebutton2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private Cysalix.Licence.UI.Controls.LoadLicenceControl loadLicenceControl;
    }
}
