using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using MyData.MyWork.Controls;

namespace MyData.MyWork.Modules.StartPage
{
    /// <summary>
    /// A start page summary of one kind of work: how many there are in each status and how many are
    /// overdue, and the outstanding ones, each opening in its detail form on a double-click.
    /// </summary>
    public abstract class WorkManagementSummaryUserControlBase<T> : XtraUserControl where T : class
    {
        private readonly GridView countGridView;
        private readonly GridView outstandingGridView;

        protected WorkManagementSummaryUserControlBase(params string[] outstandingFields)
        {
            outstandingGridView = ListGridHelper.AddGrid(this, "outstanding", false, 0, outstandingFields);
            outstandingGridView.DoubleClick += (sender, e) =>
            {
                var item = outstandingGridView.GetFocusedRow() as T;
                if (item == null) return;
                Form form = CreateDetailForm(item);
                if (form == null) return;
                form.Closed += (s, args) => RefreshSummary();
                Cysalix.Controls.Utilities.UIHelper.ShowInParentCentre(form, ParentForm);
            };
            var countPanel = new PanelControl { Dock = DockStyle.Top, Height = 170 };
            countGridView = ListGridHelper.AddGrid(countPanel, "count", false, 0, "Status", "Count");
            Controls.Add(countPanel);
            countPanel.SendToBack();
            ListGridHelper.AddButtons(this, ListGridHelper.Button("Refresh", (sender, e) => RefreshSummary()));
            Load += (sender, e) => { if (!DesignMode) RefreshSummary(); };
        }

        /// <summary>The status of an item, as the summary counts it.</summary>
        protected abstract WorkManagementProcessStatus GetStatus(T item);

        protected abstract bool IsOutstanding(T item);

        protected abstract bool IsOverdue(T item);

        /// <summary>The detail form of an item (null: it has none).</summary>
        protected abstract Form CreateDetailForm(T item);

        /// <summary>
        /// Counts every stored item by status (and the overdue ones) and lists the outstanding ones.
        /// </summary>
        /// <summary>The outstanding items listed at the last refresh.</summary>
        internal IList<T> OutstandingItems
        {
            get { return (outstandingGridView.GridControl.DataSource as IList<T>) ?? new List<T>(); }
        }

        /// <summary>The counts by status (and of the overdue ones) at the last refresh.</summary>
        internal IList<SummaryCount> Counts
        {
            get { return (countGridView.GridControl.DataSource as IList<SummaryCount>) ?? new List<SummaryCount>(); }
        }

        public void RefreshSummary()
        {
            var items = new XPCollection<T>(new UnitOfWork()).Cast<T>().ToList();
            var counts = items.GroupBy(GetStatus).OrderBy(g => g.Key)
                .Select(g => new SummaryCount(g.Key.ToString(), g.Count())).ToList();
            counts.Add(new SummaryCount("Overdue", items.Count(item => IsOutstanding(item) && IsOverdue(item))));
            countGridView.GridControl.DataSource = counts;
            outstandingGridView.GridControl.DataSource = items.Where(IsOutstanding).ToList();
        }
    }

    /// <summary>One line of a start page summary.</summary>
    public class SummaryCount
    {
        public SummaryCount(string status, int count)
        {
            Status = status;
            Count = count;
        }

        public string Status { get; private set; }
        public int Count { get; private set; }
    }
}
