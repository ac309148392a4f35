using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
namespace MyData.MyWork.Controls
{
    partial class WorkOrderDetailForm
    {
        /// <summary>
        ///Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        ///Clean up any resources being used.
        /// </summary>
        ///<param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        ///Required method for Designer support - do not modify
        ///the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            workOrderDetailUserControl = new WorkOrderDetailUserControl();
            SuspendLayout();
            // 
            // workOrderDetailUserControl
            // 
            workOrderDetailUserControl.Dock = DockStyle.Fill;
            workOrderDetailUserControl.Location = new Point(0, 0);
            workOrderDetailUserControl.Name = "workOrderDetailUserControl";
            workOrderDetailUserControl.Size = new Size(530, 487);
            workOrderDetailUserControl.TabIndex = 0;
            // 
            // WorkOrderDetailForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(800, 600);
            Controls.Add(workOrderDetailUserControl);
            Name = "WorkOrderDetailForm";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Work Ticket";
            ResumeLayout(false);
        }

        #endregion

        private WorkOrderDetailUserControl workOrderDetailUserControl;
    }
}
