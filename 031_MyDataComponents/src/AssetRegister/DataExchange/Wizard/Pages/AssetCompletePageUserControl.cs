/*
 * Completion page of the asset import wizard. It holds a summary text box filled by the wizard,
 * plus an ignored-rows text and grid that GetIgnoredObjects shows or hides. The save-profile
 * button hands this control to the owning wizard's SaveProfile.
 */
using System;
using System.Windows.Forms;
using Cysalix.Controls.DataExchange.Wizards;
using System.Text;
using DevExpress.XtraEditors;

namespace MyData.Components.AssetRegister.DataExchange.Wizard.Pages
{
    public partial class AssetCompletePageUserControl : XtraUserControl
    {
        private readonly DataExchangeWizardBase wizard;

        /// <summary>
        /// Builds only the designer layout; wizard stays null unless the public constructor below
        /// is used.
        /// </summary>
        protected AssetCompletePageUserControl()
        {
            InitializeComponent();
        }

        public AssetCompletePageUserControl(DataExchangeWizardBase wizard)
            : this()
        {
            this.wizard = wizard;
        }

        public void HideIgnoredControls()
        {
            ignoredGridControl.Visible = false;
            ignoredTB.Visible = false;
        }

        /// <summary>
        /// rowCount is the total number of ignored rows and picks the text. 0 hides the controls, 1
        /// gives the singular "It is ignored" wording, and 2 to 100 give plural wording. Above 100,
        /// for example 250, the text says 100 are displayed out of a total of 250.
        /// </summary>
        public void GetIgnoredObjects(Object datasource, int rowCount)
        {
            if (rowCount == 0)
            {
                HideIgnoredControls();
                return;
            }

            StringBuilder sb;
            if (rowCount <= 100)
            {
                var suffix = "";
                var desc1 = "It is";
                var part2 = "is";
                if (rowCount != 1)
                {
                    suffix = "s";
                    desc1 = "They are";
                    part2 = "are";
                }

                sb = new StringBuilder(@"Ignored Rows:

Below displays " + rowCount + " ignored row" + suffix + @".");

                sb.Append("  " + desc1 + " ignored because the asset" + suffix + " " + part2 + " disposed in MyData." );

            }
            else
            {
                sb = new StringBuilder(@"Ignored Rows:

Below displays 100 ignored rows however there are a total of " + rowCount + " ignoredRows.");

                sb.Append("  They are ignored because the assets are disposed in MyData.");
            }

            ignoredTB.Text = sb.ToString();
            
            ignoredGridControl.Visible = true;
            // The data source is bound before the best-fit call so that column widths come from
            // the bound rows. The best fit looks at no more than the first 100 rows.
            bindingSource.DataSource = datasource;
            ignoredGridControl.DataSource = bindingSource;
            ignoredGridView.OptionsView.ColumnAutoWidth = false;
            ignoredGridView.ScrollStyle = DevExpress.XtraGrid.Views.Grid.ScrollStyleFlags.LiveVertScroll | DevExpress.XtraGrid.Views.Grid.ScrollStyleFlags.LiveHorzScroll;
            ignoredGridView.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always;
            ignoredGridView.OptionsView.ShowGroupPanel = false;
            ignoredGridControl.Height = 179;

            ignoredGridView.BestFitMaxRowCount = 100;
            ignoredGridView.BestFitColumns();

            ignoredGridControl.ForceInitialize();
        }

        /// <summary>
        /// Reads and writes the summary text box directly; the wizard sets it in BeforeFinish and
        /// getSuccessfulText.
        /// </summary>
        public String Summary
        {
            get { return summaryTB.Text; }
            set { summaryTB.Text = value; }
        }

        private void saveProfileButton_Click(object sender, EventArgs e)
        {
            wizard.SaveProfile(this);
        }
    }
}
