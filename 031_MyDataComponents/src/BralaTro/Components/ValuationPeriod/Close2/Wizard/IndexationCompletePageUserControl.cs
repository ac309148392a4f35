using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace MyData.Components.ValuationPeriod.Close2.Wizard
{
    /// <summary>
    /// The last page of the close 2 (finalise revaluation) wizard: what the indexation and the
    /// archiving came to.
    /// </summary>
    public class IndexationCompletePageUserControl : XtraUserControl
    {
        private readonly MemoEdit summaryTB;

        public IndexationCompletePageUserControl()
        {
            summaryTB = new MemoEdit { Dock = DockStyle.Fill, Name = "summaryTB" };
            summaryTB.Properties.ReadOnly = true;
            Controls.Add(summaryTB);
        }

        public string Summary
        {
            get { return summaryTB.Text; }
            set { summaryTB.Text = value; }
        }
    }
}
