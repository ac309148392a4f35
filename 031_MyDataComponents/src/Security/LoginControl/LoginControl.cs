/*
 * A DevExpress-based WinForms login panel that collects a user name and password and hands them to
 * its host through events. Text changes in either box run ToggleControlsEditablity, which enables
 * the login button and hides the error row once both boxes have text. Clicking login raises
 * LoginButtonClicked with trimmed values, and the host reports the result back through
 * SetControlState. Cancel is raised from the cancel button or the Escape key. On Load, the
 * enclosing form's Enter key is bound to the login button.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using MyData.Components.Properties;

namespace MyData.Components.Security.LoginControl
{
    /// <summary>
    ///   User control to allow to user login 
    /// </summary>
    public class LoginControl : UserControl
    {
        /// <summary>
        /// Creates new instance of the user control
        /// </summary>
        public LoginControl()
        {
            InitializeComponent();            
            txtUserName.Focus();
            // The button starts disabled and is only switched on by ToggleControlsEditablity once
            // both boxes hold text.
            btnLogin.Enabled = false;
        }

        /// <summary>
        /// Login button event when the login button is clicked
        /// </summary>
        public event LoginEventHandler LoginButtonClicked;

        /// <summary>
        /// Cancel button event when the cancel button is clicked
        /// </summary>
        public event EventHandler CancelButtonClicked;

        /// <summary>
        /// Clicked event of Login button
        /// </summary>
        /// <param name="sender">object of caller</param>
        /// <param name="e">EventArgs</param>
        private void btnLogin_Click(object sender, EventArgs e)
        {
            // Both boxes must be non-empty. Clicks that arrive while either box is empty do
            // nothing.
            if (!(string.IsNullOrEmpty(txtUserName.Text) || string.IsNullOrEmpty(txtPassword.Text)))
            {
                // The button is switched off before the handler runs. ToggleControlsEditablity
                // switches it back on when either box changes and both are still non-empty.
                btnLogin.Enabled = false;

                // Trimming writes back into the boxes, so the next login starts from clean text.
                // For example, " bob " becomes "bob". A change here fires TextChanged and runs
                // ToggleControlsEditablity.
                txtUserName.Text = txtUserName.Text.Trim();
                txtPassword.Text = txtPassword.Text.Trim();

                if (LoginButtonClicked != null)
                {
                    // The handler receives the trimmed user name and password as its two
                    // arguments.
                    LoginButtonClicked(txtUserName.Text, txtPassword.Text);
                }
            }
        }

        /// <summary>
        /// Sets the control state to the respective condition
        /// </summary>
        /// <param name="isUserValid">is the current user valid or invalid</param>
        public void SetControlState(bool isUserValid)
        {
            // A valid result does nothing here. Only failure changes the control.
            if (!isUserValid)
            {
                // The error row stays visible until ToggleControlsEditablity hides it on later
                // input with both boxes filled.
                layoutControlItemlblError.Visibility = LayoutVisibility.Always;
                // Clearing the password fires TextChanged. With the password empty, the toggle
                // check fails, so the error row is not hidden by this step.
                txtPassword.Text = string.Empty;
                txtPassword.Focus();
            }
        }

        /// <summary>
        /// Fills the user box. SetFocusOnceControlLoaded then puts focus on the password box
        /// whenever this text is non-empty.
        /// </summary>
        public void SetUserName(string username)
        {
            this.txtUserName.Text = username;            
        }

        /// <summary>
        /// Handles the state changed of Username and password text
        /// </summary>
        /// <param name="sender">Calling object</param>
        /// <param name="e">EventArgs</param>
        private void txtUserName_TextValueChanged(object sender, EventArgs e)
        {
            ToggleControlsEditablity();
        }

        /// <summary>
        /// Handles the state changed of Username and password text
        /// </summary>
        /// <param name="sender">Calling object</param>
        /// <param name="e">EventArgs</param>
        private void txtPassword_TextChanged(object sender, EventArgs e)
        {
            ToggleControlsEditablity();
        }

        /// <summary>
        /// Handles the username and password textbox states
        /// </summary>
        private void ToggleControlsEditablity()
        {
            // The method only ever enables. Emptying a box later leaves the button and error row
            // as they were.
            if (txtUserName.Text.Length > 0 && txtPassword.Text.Length > 0)
            {
                btnLogin.Enabled = true;
                layoutControlItemlblError.Visibility = LayoutVisibility.Never; 
            }           
        }

        private void LoginControl_Load(object sender, EventArgs e)
        {
            // Uses the form that contains the control, however deeply nested. Setting AcceptButton
            // makes Enter on that form click the login button.
            Form parentForm = this.FindForm();
            // FindForm gives null when the control is not on a form. In that case Enter is not
            // bound to login.
            if (parentForm != null)
            {
                parentForm.AcceptButton = btnLogin;
            }
        }

        /// <summary>
        /// Sets the focus on the login control by setting the tab stop and focus as well
        /// </summary>
        public void SetFocusOnceControlLoaded()
        {
            // Makes the user box reachable with Tab before focus is placed.
            this.txtUserName.TabStop = true;

            // A prefilled user name, for example from SetUserName, sends focus straight to the
            // password box.
            if (this.txtUserName.Text != string.Empty)
            {
                this.txtPassword.Focus();
            }
            else
            {
                this.txtUserName.Focus();
            }
        }

        /// <summary>
        /// Clears the username and password used to login
        /// </summary>
        private void ResetLoginControl()
        {
            if(!string.IsNullOrEmpty(txtUserName.Text) || !string.IsNullOrEmpty(txtPassword.Text))
            {
                txtUserName.Text = string.Empty;
                txtPassword.Text = string.Empty;
            }

            btnLogin.Enabled = false;
        }

        /// <summary>
        /// Clicked event of Cancel button
        /// </summary>
        /// <param name="sender">object of caller</param>
        /// <param name="e">EventArgs</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (CancelButtonClicked != null)
            {
                CancelButtonClicked(sender, e);
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape raises cancel whenever a handler is attached, and the key still goes on to
            // the base processing below.
            if (keyData == Keys.Escape && this.CancelButtonClicked != null)
            {
                this.CancelButtonClicked(this, new EventArgs());
            }

            // The base result is returned, so this override itself never marks Escape as handled.
            return base.ProcessCmdKey(ref msg, keyData);
        }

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
        /// Container for designer-created components. Dispose releases it when disposing is true.
        /// </summary>
        private IContainer components = null;
        private LayoutControl layoutControl1;
        private Label lblError;
        private TextEdit txtUserName;
        private TextEdit txtPassword;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlItem layoutControlItemPassword;
        private LayoutControlItem layoutControlItemUsername;
        /// <summary>
        /// The layout row holding the error label. It starts with Visibility set to Never, and the
        /// methods above show or hide it.
        /// </summary>
        private LayoutControlItem layoutControlItemlblError;
        private EmptySpaceItem emptySpaceItem1;
        private EmptySpaceItem emptySpaceItem2;
        private SimpleButton btnLogin;
        private LayoutControlItem layoutControlbtnLoginItem;
        private SimpleButton btnCancel;
        private LayoutControlItem layoutControlItembtnCancel;

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new LayoutControl();
            this.btnCancel = new SimpleButton();
            this.lblError = new Label();
            this.txtUserName = new TextEdit();
            this.txtPassword = new TextEdit();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.layoutControlItemPassword = new LayoutControlItem();
            this.layoutControlItemUsername = new LayoutControlItem();
            this.layoutControlItemlblError = new LayoutControlItem();
            this.emptySpaceItem1 = new EmptySpaceItem();
            this.emptySpaceItem2 = new EmptySpaceItem();
            this.layoutControlItembtnCancel = new LayoutControlItem();
            this.btnLogin = new SimpleButton();
            this.layoutControlbtnLoginItem = new LayoutControlItem();
            ((ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((ISupportInitialize)(this.txtUserName.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtPassword.Properties)).BeginInit();
            ((ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItemPassword)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItemUsername)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItemlblError)).BeginInit();
            ((ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItembtnCancel)).BeginInit();
            ((ISupportInitialize)(this.layoutControlbtnLoginItem)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomizationMenu = false;
            this.layoutControl1.Controls.Add(this.btnCancel);
            this.layoutControl1.Controls.Add(this.btnLogin);
            this.layoutControl1.Controls.Add(this.lblError);
            this.layoutControl1.Controls.Add(this.txtUserName);
            this.layoutControl1.Controls.Add(this.txtPassword);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(840, 199, 250, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new Size(346, 135);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // btnCancel
            // 
            this.btnCancel.Image = Resources.Button_Cancel;
            this.btnCancel.ImageLocation = ImageLocation.MiddleLeft;
            this.btnCancel.Location = new Point(264, 103);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(70, 20);
            this.btnCancel.StyleController = this.layoutControl1;
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // lblError
            // 
            this.lblError.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblError.ForeColor = Color.White;
            this.lblError.Location = new Point(12, 78);
            this.lblError.Name = "lblError";
            this.lblError.Size = new Size(322, 21);
            this.lblError.TabIndex = 6;
            this.lblError.Text = "Username/Password pair does not match.";
            this.lblError.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new Point(80, 30);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new Size(254, 20);
            this.txtUserName.StyleController = this.layoutControl1;
            this.txtUserName.TabIndex = 1;
            this.txtUserName.TextChanged += new EventHandler(this.txtUserName_TextValueChanged);
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new Point(80, 54);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Properties.PasswordChar = '*';
            this.txtPassword.Size = new Size(254, 20);
            this.txtPassword.StyleController = this.layoutControl1;
            this.txtPassword.TabIndex = 2;
            this.txtPassword.TextChanged += new EventHandler(this.txtPassword_TextChanged);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItemPassword,
            this.layoutControlItemUsername,
            this.layoutControlItemlblError,
            this.emptySpaceItem1,
            this.emptySpaceItem2,
            this.layoutControlbtnLoginItem,
            this.layoutControlItembtnCancel});
            this.layoutControlGroup1.Location = new Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new Size(346, 135);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItemPassword
            // 
            this.layoutControlItemPassword.AppearanceItemCaption.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.layoutControlItemPassword.AppearanceItemCaption.ForeColor = Color.White;
            this.layoutControlItemPassword.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItemPassword.AppearanceItemCaption.Options.UseForeColor = true;
            this.layoutControlItemPassword.Control = this.txtPassword;
            this.layoutControlItemPassword.CustomizationFormText = "Password:";
            this.layoutControlItemPassword.Location = new Point(0, 42);
            this.layoutControlItemPassword.Name = "layoutControlItemPassword";
            this.layoutControlItemPassword.Size = new Size(326, 24);
            this.layoutControlItemPassword.Text = "Password:";
            this.layoutControlItemPassword.TextSize = new Size(64, 13);
            // 
            // layoutControlItemUsername
            // 
            this.layoutControlItemUsername.AppearanceItemCaption.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.layoutControlItemUsername.AppearanceItemCaption.ForeColor = Color.White;
            this.layoutControlItemUsername.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItemUsername.AppearanceItemCaption.Options.UseForeColor = true;
            this.layoutControlItemUsername.Control = this.txtUserName;
            this.layoutControlItemUsername.CustomizationFormText = "User name:";
            this.layoutControlItemUsername.Location = new Point(0, 18);
            this.layoutControlItemUsername.Name = "layoutControlItemUsername";
            this.layoutControlItemUsername.Size = new Size(326, 24);
            this.layoutControlItemUsername.Text = "User name:";
            this.layoutControlItemUsername.TextSize = new Size(64, 13);
            // 
            // layoutControlItemlblError
            // 
            this.layoutControlItemlblError.Control = this.lblError;
            this.layoutControlItemlblError.CustomizationFormText = "layoutControlItemlblError";
            this.layoutControlItemlblError.Location = new Point(0, 66);
            this.layoutControlItemlblError.Name = "layoutControlItemlblError";
            this.layoutControlItemlblError.Size = new Size(326, 25);
            this.layoutControlItemlblError.Text = "layoutControlItemlblError";
            this.layoutControlItemlblError.TextLocation = Locations.Default;
            this.layoutControlItemlblError.TextSize = new Size(0, 0);
            this.layoutControlItemlblError.TextToControlDistance = 0;
            this.layoutControlItemlblError.TextVisible = false;
            this.layoutControlItemlblError.Visibility = LayoutVisibility.Never;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new Point(0, 91);
            this.emptySpaceItem1.MaxSize = new Size(0, 24);
            this.emptySpaceItem1.MinSize = new Size(10, 24);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new Size(178, 24);
            this.emptySpaceItem1.SizeConstraintsType = SizeConstraintsType.Custom;
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new Size(0, 0);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new Point(0, 0);
            this.emptySpaceItem2.MaxSize = new Size(0, 18);
            this.emptySpaceItem2.MinSize = new Size(10, 18);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new Size(326, 18);
            this.emptySpaceItem2.SizeConstraintsType = SizeConstraintsType.Custom;
            this.emptySpaceItem2.Text = "emptySpaceItem2";
            this.emptySpaceItem2.TextSize = new Size(0, 0);
            // 
            // layoutControlItembtnCancel
            // 
            this.layoutControlItembtnCancel.Control = this.btnCancel;
            this.layoutControlItembtnCancel.CustomizationFormText = "layoutControlItembtnCancel";
            this.layoutControlItembtnCancel.Location = new Point(252, 91);
            this.layoutControlItembtnCancel.MaxSize = new Size(74, 24);
            this.layoutControlItembtnCancel.MinSize = new Size(74, 24);
            this.layoutControlItembtnCancel.Name = "layoutControlItembtnCancel";
            this.layoutControlItembtnCancel.Size = new Size(74, 24);
            this.layoutControlItembtnCancel.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItembtnCancel.Text = "layoutControlItembtnCancel";
            this.layoutControlItembtnCancel.TextSize = new Size(0, 0);
            this.layoutControlItembtnCancel.TextToControlDistance = 0;
            this.layoutControlItembtnCancel.TextVisible = false;
            // 
            // btnLogin
            // 
            this.btnLogin.Image = Resources.Button_Login_Hover;
            this.btnLogin.ImageLocation = ImageLocation.MiddleLeft;
            this.btnLogin.Location = new Point(190, 103);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new Size(70, 20);
            this.btnLogin.StyleController = this.layoutControl1;
            this.btnLogin.TabIndex = 3;
            this.btnLogin.Click += new EventHandler(this.btnLogin_Click);
            // 
            // layoutControlbtnLoginItem
            // 
            this.layoutControlbtnLoginItem.Control = this.btnLogin;
            this.layoutControlbtnLoginItem.CustomizationFormText = "layoutControlbtnLoginItem";
            this.layoutControlbtnLoginItem.Location = new Point(178, 91);
            this.layoutControlbtnLoginItem.MaxSize = new Size(74, 24);
            this.layoutControlbtnLoginItem.MinSize = new Size(74, 24);
            this.layoutControlbtnLoginItem.Name = "layoutControlbtnLoginItem";
            this.layoutControlbtnLoginItem.Size = new Size(74, 24);
            this.layoutControlbtnLoginItem.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlbtnLoginItem.Text = "layoutControlbtnLoginItem";
            this.layoutControlbtnLoginItem.TextSize = new Size(0, 0);
            this.layoutControlbtnLoginItem.TextToControlDistance = 0;
            this.layoutControlbtnLoginItem.TextVisible = false;
            // 
            // LoginControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "LoginControl";
            this.Size = new Size(346, 135);
            this.Load += new EventHandler(this.LoginControl_Load);
            ((ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)(this.txtUserName.Properties)).EndInit();
            ((ISupportInitialize)(this.txtPassword.Properties)).EndInit();
            ((ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((ISupportInitialize)(this.layoutControlItemPassword)).EndInit();
            ((ISupportInitialize)(this.layoutControlItemUsername)).EndInit();
            ((ISupportInitialize)(this.layoutControlItemlblError)).EndInit();
            ((ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((ISupportInitialize)(this.layoutControlItembtnCancel)).EndInit();
            ((ISupportInitialize)(this.layoutControlbtnLoginItem)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
