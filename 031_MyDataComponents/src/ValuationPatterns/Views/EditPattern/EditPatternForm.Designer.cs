namespace MyData.Components.ValuationPatterns.Views.EditPattern
{
    partial class EditPatternForm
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
            this.editPatternUserControl1 = new MyData.Components.ValuationPatterns.Views.EditPattern.EditPatternUserControl();
            this.degradationCurveUserControl1 = new MyData.Components.ValuationPatterns.Views.DegradationCurveViewer.DegradationCurveUserControl();
            this.SuspendLayout();
            // 
            // editPatternUserControl1.
            // 
            this.editPatternUserControl1.DataObjectID = null;
            this.editPatternUserControl1.Dock = System.Windows.Forms.DockStyle.Left;
            this.editPatternUserControl1.Location = new System.Drawing.Point(0, 0);
            this.editPatternUserControl1.Name = "editPatternUserControl1";
            this.editPatternUserControl1.Size = new System.Drawing.Size(453, 380);
            this.editPatternUserControl1.TabIndex = 0;
            this.editPatternUserControl1.CancelClicked += new System.EventHandler(this.editPatternUserControl1_CancelClicked);
            this.editPatternUserControl1.SaveClicked += new System.EventHandler<Cysalix.Controls.Toolkit.SaveEventArgs>(this.editPatternUserControl1_SaveClicked);
            // 
            // degradationCurveUserControl1.
            // 
            this.degradationCurveUserControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.degradationCurveUserControl1.Location = new System.Drawing.Point(453, 0);
            this.degradationCurveUserControl1.Name = "degradationCurveUserControl1";
            this.degradationCurveUserControl1.Size = new System.Drawing.Size(507, 380);
            this.degradationCurveUserControl1.TabIndex = 1;
            // 
            // EditPatternForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(960, 380);
            this.Controls.Add(this.degradationCurveUserControl1);
            this.Controls.Add(this.editPatternUserControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "EditPatternForm";
            this.Text = "Edit Matrix";
            this.ResumeLayout(false);

        }

        #endregion

        private EditPatternUserControl editPatternUserControl1;
        private ValuationPatterns.Views.DegradationCurveViewer.DegradationCurveUserControl degradationCurveUserControl1;
    }
}
