namespace MyData.MyWork.Modules.AggregateView
{
    partial class WorkManagementAggregateForm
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
            this.workManagementAggregateUserControl = new MyData.MyWork.Controls.AggregateViewListUserControl();
            this.SuspendLayout();
            // 
            // workManagementAggregateUserControl
            // 
            this.workManagementAggregateUserControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.workManagementAggregateUserControl.Location = new System.Drawing.Point(0, 0);
            this.workManagementAggregateUserControl.Name = "workManagementAggregateUserControl";
            this.workManagementAggregateUserControl.Size = new System.Drawing.Size(837, 588);
            this.workManagementAggregateUserControl.TabIndex = 0;
            // 
            // WorkManagementAggregateForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(837, 588);
            this.Controls.Add(this.workManagementAggregateUserControl);
            this.Name = "WorkManagementAggregateForm";
            this.Text = "Strategic Maintenance Planning - Aggregate View";
            this.Load += new System.EventHandler(this.WorkManagementAggregateForm_Load);
            this.ResumeLayout(false);
        }

        #endregion

        private MyData.MyWork.Controls.AggregateViewListUserControl workManagementAggregateUserControl;
    }
}
