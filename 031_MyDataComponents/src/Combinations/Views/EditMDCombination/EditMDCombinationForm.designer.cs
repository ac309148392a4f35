using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MyData.Components.Combinations.Views.EditMDCombination;


namespace MyData.Components.Combinations.Views.EditMDCombination
{
    partial class EditMDCombinationForm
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
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            this.editMDCombinationUserControl1 = new EditMDCombinationUserControl();
            this.closeButton = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // editMDCombinationUserControl1
            // 
            this.editMDCombinationUserControl1.Location = new System.Drawing.Point(4, 2);
            this.editMDCombinationUserControl1.Name = "editMDCombinationUserControl1";
            this.editMDCombinationUserControl1.Size = new System.Drawing.Size(633, 351);
            this.editMDCombinationUserControl1.TabIndex = 0;
            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(557, 359);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(75, 23);
            this.closeButton.TabIndex = 1;
            this.closeButton.Text = "Close";
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // EditMDCombinationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(639, 387);
            this.ControlBox = false;
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.editMDCombinationUserControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "EditMDCombinationForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Edit Combination";
            this.ResumeLayout(false);

        }

        #endregion

        private EditMDCombinationUserControl editMDCombinationUserControl1;
        private DevExpress.XtraEditors.SimpleButton closeButton;
    }
}
