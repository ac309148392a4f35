/*
 * Hosts the work order list control in a dialog whose title uses the configured work ticket term,
 * and passes filter criteria straight to that control for loading.
 */
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using MyData.Components.Control;
using MyData.MyWork.Terminology;
using MyData.MyWork.Entity.XPO;

namespace MyData.MyWork.Controls
{
    public partial class WorkOrderListViewForm : MyDataBaseForm
    {

        public WorkOrderListViewForm()
        {
            InitializeComponent();
            // Replaces the fixed title set by the designer code.
            this.Text = string.Format("{0} List View", SMPTerminologyProvider.TerminologySource.WorkTicket);
        }

        public void LoadWorkOrders(CriteriaOperator co)
        {
            workOrderListViewUserControl1.LoadWorkOrders(co);
        }
    }
}
