using System;
using System.Windows.Forms;
using MyData.Components.Control;
using MyData.Components.Services;

namespace MyData.Components.Security
{
    /// <summary>
    /// Dialog for viewing a list of roles and selecting one.
    /// </summary>
    public class RoleListDialog : MyDataBaseForm
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public RoleListDialog(IAssetRegisterService assetRegisterService, IAccessControlManager accessControlManager)
        {
            InitializeComponent();
            
            // These services must be set before the form loads, because RoleListControl reads
            // AccessControlManager in its Load handler.
            roleListControl.AssetRegisterService = assetRegisterService;
            roleListControl.AccessControlManager = accessControlManager;
        }

        /// <summary>
        /// Handler for the button select click event.
        /// Select the role that is selected in the role list control.
        /// </summary>
        /// <param name="sender">Event source.</param>
        /// <param name="e">Event arguments.</param>
        private void buttonSelect_Click(object sender, EventArgs e)
        {
            // This can be null when no row is selected, and OK is returned anyway, so callers must
            // check SelectedRole for null.
            selectedRole = roleListControl.SelectedRole;
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Gets the selected role.
        /// </summary>
        /// <value>The selected role.</value>
        public Role SelectedRole
        {
            get { return selectedRole; }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        /// <c>true</c> if managed resources should be disposed; otherwise, 
        /// <c>false</c>.
        /// </param>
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
            this.buttonSelect = new DevExpress.XtraEditors.SimpleButton();
            this.roleListControl = new RoleListControl();
            this.SuspendLayout();
            // 
            // buttonSelect
            // 
            this.buttonSelect.Location = new System.Drawing.Point(475, 194);
            this.buttonSelect.Name = "buttonSelect";
            this.buttonSelect.Size = new System.Drawing.Size(75, 23);
            this.buttonSelect.TabIndex = 1;
            this.buttonSelect.Text = "Select";
            this.buttonSelect.Click += new System.EventHandler(this.buttonSelect_Click);
            // 
            // roleListControl
            // 
            this.roleListControl.AllowNewDelete = false;
            this.roleListControl.Location = new System.Drawing.Point(12, 12);
            this.roleListControl.Name = "roleListControl";
            this.roleListControl.Size = new System.Drawing.Size(545, 215);
            this.roleListControl.TabIndex = 0;
            // 
            // RoleListDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(569, 233);
            this.Controls.Add(this.buttonSelect);
            this.Controls.Add(this.roleListControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RoleListDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select Role...";
            this.ResumeLayout(false);

        }

        #endregion

        private Role selectedRole;
        private System.ComponentModel.IContainer components;
        private RoleListControl roleListControl;
        private DevExpress.XtraEditors.SimpleButton buttonSelect;
    }
}
