using MyData.MyWork.Terminology;

namespace MyData.MyWork.Modules.CallCenter.Controls
{
    partial class CallCenterHomeForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private CallCenterHomeUserControl callCenterHomeUserControl;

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
            callCenterHomeUserControl = new CallCenterHomeUserControl();
            SuspendLayout();
            // 
            // callCenterHomeUserControl
            // 
            callCenterHomeUserControl.Dock = System.Windows.Forms.DockStyle.Fill;
            callCenterHomeUserControl.Location = new System.Drawing.Point(0, 0);
            callCenterHomeUserControl.Name = "callCenterHomeUserControl";
            callCenterHomeUserControl.Size = new System.Drawing.Size(1024, 706);
            callCenterHomeUserControl.TabIndex = 0;
            // 
            // CallCenterHomeForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1024, 706);
            Controls.Add(callCenterHomeUserControl);
            Name = "CallCenterHomeForm";
            Text = "Strategic Maintenance Planning - Call Center Home ";
            ResumeLayout(false);
        }

        #endregion
    }
}
