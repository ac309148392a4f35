namespace MyData.SustainabilityModule.Controls
{
    partial class EnergyActivityRawDataAssetRegisterUserControl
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.energyActivityRawDataGridControlAssetRegister1 = new MyData.SustainabilityModule.Controls.EnergyActivityRawDataGridControlAssetRegister();
            this.SuspendLayout();
            // 
            // energyActivityRawDataGridControlAssetRegister1
            // 
            this.energyActivityRawDataGridControlAssetRegister1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.energyActivityRawDataGridControlAssetRegister1.Location = new System.Drawing.Point(0, 0);
            this.energyActivityRawDataGridControlAssetRegister1.Name = "energyActivityRawDataGridControlAssetRegister1";
            this.energyActivityRawDataGridControlAssetRegister1.Size = new System.Drawing.Size(855, 521);
            this.energyActivityRawDataGridControlAssetRegister1.TabIndex = 0;
            // 
            // EnergyActivityRawDataAssetRegisterUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.energyActivityRawDataGridControlAssetRegister1);
            this.Name = "EnergyActivityRawDataAssetRegisterUserControl";
            this.Size = new System.Drawing.Size(855, 521);
            this.ResumeLayout(false);

        }

        #endregion

        private EnergyActivityRawDataGridControlAssetRegister energyActivityRawDataGridControlAssetRegister1;

    }
}
