namespace MyData.FleetAndPlantManagement.Reports
{
    partial class SelectPMItemOverdueReportForm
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
            this.selectPMItemDueReportUserControl = new PreventativeMaintenance.PMItemDueReportUserControl();
            this.SuspendLayout();
            // 
            // selectPMItemDueReportUserControl
            // 
            this.selectPMItemDueReportUserControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectPMItemDueReportUserControl.Location = new System.Drawing.Point(0, 0);
            this.selectPMItemDueReportUserControl.Name = "selectPMItemDueReportUserControl";
            this.selectPMItemDueReportUserControl.Size = new System.Drawing.Size(960, 605);
            this.selectPMItemDueReportUserControl.TabIndex = 0;

            // 
            // SelectPMItemOverdueReportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(960, 605);
            this.Controls.Add(this.selectPMItemDueReportUserControl);
            this.Name = "SelectPMItemOverdueReportForm";
            this.Text = "Preventative Maintenance Overdue Report";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.SelectPMItemOverdueReportForm_Closing);
            this.ResumeLayout(false);
        }

        #endregion

        private PreventativeMaintenance.PMItemDueReportUserControl selectPMItemDueReportUserControl;

    }
}
