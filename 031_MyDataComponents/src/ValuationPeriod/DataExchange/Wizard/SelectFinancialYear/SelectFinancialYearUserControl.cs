/*
 * A wizard page that collects a financial year and a closing balance type into a DataContext,
 * which the numeric box edits through bindingSource1. OnLoad creates and binds that context, then
 * selects the second radio item so the change handler records the post-revaluation type. The
 * public properties read that context, so they need OnLoad to have run first.
 */
using System;
using Cysalix.Controls.Utilities;
using DevExpress.XtraEditors;

namespace MyData.Components.ValuationPeriod.DataExchange.Wizard.SelectFinancialYear {
    public partial class SelectFinancialYearUserControl : XtraUserControl {
        private DataContext dataContext;

        public SelectFinancialYearUserControl() {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);
            // The designer loads this control too, and there no DataContext should be created.
            if (UIHelper.IsDesignTime(this)) return;

            dataContext = new DataContext();
            bindingSource1.DataSource = dataContext;
            // Setting this after the binding means the handler runs against the new context, so it
            // starts at PostRevaluationAdjustmentPhase rather than the enum's default.
            radioGroupClosingBalanceType.SelectedIndex = 1;
        }

        public int FinancialYear {
            get { return dataContext.FinancialYear; }
        }

        public bool IsValid {
            get { return dataContext.IsValid; }
        }

        internal ClosingFinancialYearBalanceType CloseingFinancialYearBalanceType {
            get { return dataContext.FinancialYearBalanceType; }
        }

        /// <summary>
        /// Only indices 0 and 1 are mapped; any other index leaves the stored balance type
        /// unchanged.
        /// </summary>
        private void radio_group_closing_balance_type_selected_index_changed(object sender, EventArgs e) {
            var radiogroup = sender as RadioGroup;
            if (radiogroup == null) return;

            if (radiogroup.SelectedIndex == 0) {
                dataContext.FinancialYearBalanceType = ClosingFinancialYearBalanceType.PreRevaluationAdjustmentPhase;
            }
            if (radiogroup.SelectedIndex == 1) {
                dataContext.FinancialYearBalanceType = ClosingFinancialYearBalanceType.PostRevaluationAdjustmentPhase;
            }
        }
    }
}
