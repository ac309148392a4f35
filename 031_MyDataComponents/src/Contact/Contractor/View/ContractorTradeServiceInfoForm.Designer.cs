namespace MyData.Components.Contact.Contractor.View
{
    partial class ContractorTradeServiceInfoForm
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
            this.contractorTradeServiceInfoControl = new MyData.Components.Contact.Contractor.View.ContractorTradeServiceInfoControl();
            this.SuspendLayout();
            // 
            // contractorTradeServiceInfoControl1
            // 
            this.contractorTradeServiceInfoControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contractorTradeServiceInfoControl.Location = new System.Drawing.Point(0, 0);
            this.contractorTradeServiceInfoControl.Name = "contractorTradeServiceInfoControl1";
            this.contractorTradeServiceInfoControl.Size = new System.Drawing.Size(700, 650);
            this.contractorTradeServiceInfoControl.TabIndex = 0;
            


            // 
            // ContractorTradeServiceForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(710, 660);
            this.MinimumSize = new System.Drawing.Size(710, 660);
            this.Controls.Add(this.contractorTradeServiceInfoControl);
            this.Name = "ContractorTradeServiceForm";
            this.Text = "Trade service Details";
            
            this.ResumeLayout(false);
        }

        #endregion

        private ContractorTradeServiceInfoControl contractorTradeServiceInfoControl;

     
    }
}
