/*
 * Builds a read-only grid above a Close button. While the form is being constructed, it asks the
 * presenter to fill a new dataset and binds the grid to that dataset's UserPermissions table.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MyData.Components.Control;

namespace MyData.Components.Security.UserManagement
{
    /// <summary>
    /// Shows the user management report: each user's roles and the rights they grant.
    /// </summary>
    public class UserManagementReportForm : MyDataBaseForm
    {
        private readonly DataGridView grid = new DataGridView
        {
            Name = "gridReport", Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false,
            AllowUserToDeleteRows = false, RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells
        };
        private readonly SimpleButton buttonClose = new SimpleButton { Name = "buttonClose", Text = "Close", DialogResult = DialogResult.Cancel };

        public UserManagementReportForm(IUserManagementPresenter presenter)
        {
            Text = "User Management Report";
            ClientSize = new Size(900, 500);
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.Add(buttonClose);
            // The Fill grid is added before the bottom panel, so the panel keeps its strip.
            Controls.Add(grid);
            Controls.Add(buttons);
            CancelButton = buttonClose;

            var dataset = new UserManagementDataSet();
            // The database is read once, here, while the form is being constructed. The grid does
            // not change until a new form is made.
            presenter.GenerateReport(dataset);
            grid.DataSource = dataset.UserPermissions;
        }
    }
}
