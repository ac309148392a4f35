/*
 * Shows one bold description label, set when the control is constructed and replaceable later
 * through SetDescription.
 */
using DevExpress.XtraEditors;

namespace MyData.Components.ValuationPeriod.Close2.Wizard
{
    public partial class IndexationSummaryUserControl : XtraUserControl
    {
        public IndexationSummaryUserControl(string description)
        {
            InitializeComponent();
            // InitializeComponent must run first because it creates DescriptionLabel.
            DescriptionLabel.Text = description;
        }

        public void SetDescription(string description)
        {
            DescriptionLabel.Text = description;
        }
    }
}
