using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using MyData.MyWork.Entity.XPO;

namespace MyData.MyWork.Controls
{
    /// <summary>
    /// The bill of quantity items that work items are costed with: type, code, description, unit
    /// rate and unit; an item no longer used is made invisible rather than deleted.
    /// </summary>
    public class BillOfQuantityFinancialItemForm : XtraForm
    {
        private readonly UnitOfWork _unitOfWork = new UnitOfWork();
        private readonly XPCollection<BOQFinancialItem> _items;
        private readonly GridView itemGridView;

        public BillOfQuantityFinancialItemForm()
        {
            Text = "Bill of Quantity Configuration";
            ClientSize = new System.Drawing.Size(700, 420);
            _items = new XPCollection<BOQFinancialItem>(_unitOfWork);
            itemGridView = ListGridHelper.AddGrid(this, "boqItem", true, 0, "Type", "Code", "Description", "UnitRate", "MeasurementUnit", "Invisible");
            itemGridView.GridControl.DataSource = _items;
            ListGridHelper.AddButtons(this,
                ListGridHelper.Button("Close", (sender, e) => Close()),
                ListGridHelper.Button("Save", (sender, e) => { itemGridView.PostEditor(); _unitOfWork.CommitChanges(); }),
                ListGridHelper.Button("Add", (sender, e) => _items.Add(new BOQFinancialItem(_unitOfWork))));
        }
    }
}
