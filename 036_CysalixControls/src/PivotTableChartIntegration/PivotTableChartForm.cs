/*
 * A window that hosts one PivotTableChartUserControl filling its client area, feeds it the given
 * grid view and layout prefix path, and asks it to save its layout whenever the window begins
 * closing.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;

namespace Cysalix.Controls.PivotTableChartIntegration
{
    public class PivotTableChartForm : DevExpress.XtraEditors.XtraForm
    {
        private IContainer components;
        private PivotTableChartUserControl chartGeneralOptions1;

        public PivotTableChartForm(GridView dataSource, string layoutPrefixPath)
        {
            InitializeComponent();
            this.chartGeneralOptions1.InitDataSource(dataSource);
            this.chartGeneralOptions1.LayoutPrefixPath = layoutPrefixPath;
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // Saving happens before the base call, so it runs even if a Closing handler then
            // cancels the close.
            this.chartGeneralOptions1.SaveLayout();
            base.OnClosing(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.chartGeneralOptions1 = new PivotTableChartUserControl();
            this.SuspendLayout();
            // 
            // chartGeneralOptions1
            // 
            this.chartGeneralOptions1.Dock = DockStyle.Fill;
            this.chartGeneralOptions1.LayoutPrefixPath = null;
            this.chartGeneralOptions1.Location = new Point(0, 0);
            this.chartGeneralOptions1.Name = "chartGeneralOptions1";
            this.chartGeneralOptions1.Size = new Size(944, 643);
            this.chartGeneralOptions1.TabIndex = 0;
            // 
            // PivotTableChartForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(944, 643);
            this.Controls.Add(this.chartGeneralOptions1);
            this.MinimizeBox = false;
            this.Name = "PivotTableChartForm";
            this.Text = "ChartGeneralOptionsForm";
            this.ResumeLayout(false);
        }
    }
}
