/*
 * Shows the disposal percentage user control in a fixed-size dialog without minimize or maximize
 * buttons. The constructor stores the presenter before InitializeComponent runs, because that
 * method passes it to the user control it creates.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Cysalix.Controls;
using DevExpress.XtraEditors;
using MyData.Components.Control;
using DevExpress.XtraEditors.Repository;


namespace MyData.Components.CapitalWork.DisposalPercentage 
{
    public class DisposalPercentageCalculatorForm : MyDataBaseForm
    {
        #region fields

        /// <summary>
        /// Not used by the form itself; it is only handed on to the embedded user control.
        /// </summary>
        private DisposalPercentagePresenter _presenter;
        private System.ComponentModel.IContainer components = null;
        private DisposalPercentageCalculatorUserControl disposalPercentageCalculatorUserControl1;

        #endregion

        #region constructor

        public DisposalPercentageCalculatorForm(DisposalPercentagePresenter presenter)
        {
            _presenter = presenter;
            InitializeComponent();
        }

        protected override void Dispose( bool disposing )
        {
            // Disposes the container only on an explicit Dispose call and only when one exists;
            // the base call runs in every case.
            if( disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.disposalPercentageCalculatorUserControl1 = new DisposalPercentageCalculatorUserControl(_presenter);
            this.SuspendLayout();
            // 
            // disposalPercentageCalculatorUserControl1
            // 
            this.disposalPercentageCalculatorUserControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.disposalPercentageCalculatorUserControl1.Location = new System.Drawing.Point(1, 2);
            this.disposalPercentageCalculatorUserControl1.Name = "disposalPercentageCalculatorUserControl1";
            this.disposalPercentageCalculatorUserControl1.Size = new System.Drawing.Size(342, 401);
            this.disposalPercentageCalculatorUserControl1.TabIndex = 0;
            // 
            // DisposalPercentageCalculatorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(350, 405);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Controls.Add(this.disposalPercentageCalculatorUserControl1);
            this.Name = "DisposalPercentageCalculatorForm";
            this.Text = "Disposal Percentage Calculator";
            this.ResumeLayout(false);

        }
        #endregion

    }
}
