/*
 * Fixed-size dialog titled SPI Calculator that hosts one SPICalculatorViewControl sharing the
 * presenter given to the form.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MyData.Components.Control;

namespace MyData.Components.SPICalculator
{
    public class SPICalculatorViewForm : MyDataBaseForm
    {
        /// <summary>
        /// Kept only to hand to the hosted control during InitializeComponent.
        /// </summary>
        SPICalculatorPresenter _presenter;

        private IContainer components;
        private SPICalculatorViewControl spiCalculatorViewControl1;

        public SPICalculatorViewForm(SPICalculatorPresenter presenter)
        {
            // Must precede InitializeComponent, which passes _presenter to the control's
            // constructor; in the other order the control would receive null.
            _presenter = presenter;
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            this.spiCalculatorViewControl1 = new MyData.Components.SPICalculator.SPICalculatorViewControl(_presenter);
            this.SuspendLayout();
            // 
            // spiCalculatorViewControl1
            // 
            this.spiCalculatorViewControl1.Location = new System.Drawing.Point(-5, 0);
            this.spiCalculatorViewControl1.Name = "spiCalculatorViewControl1";
            this.spiCalculatorViewControl1.Size = new System.Drawing.Size(263, 273);
            this.spiCalculatorViewControl1.TabIndex = 0;
            // 
            // SPICalculatorViewForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(290, 265);
            this.Controls.Add(this.spiCalculatorViewControl1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SPICalculatorViewForm";
            this.Text = "SPI Calculator";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
