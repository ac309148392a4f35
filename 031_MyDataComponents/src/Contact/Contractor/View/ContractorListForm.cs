/*
 * Lists the contractors returned by the list presenter, one row each, with the view model kept in
 * the item's Tag. Add and Edit both obtain an info presenter from the list presenter and open
 * ContractorInfoForm with it. Remove asks for confirmation, shows any error the presenter returns,
 * and reloads either way. The list is rebuilt from GetContractorList after every dialog closes, so
 * the rows always come from the presenter rather than from the edited objects.
 */
namespace MyData.Components.Contact.Contractor.View
{
    using System;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using Control;
    using DevExpress.XtraEditors;
    using Presenter;
    using ViewModel;

    /// <summary>
    /// The contractors (contacts who take work): listed with their contact and insurance and
    /// police check dates, added, edited and removed through the list presenter.
    /// </summary>
    public class ContractorListForm : MyDataBaseForm
    {
        private readonly IContractorListPresenter presenter;

        private readonly ListView listContractors = new ListView
        {
            Name = "listContractors", Dock = DockStyle.Fill, View = System.Windows.Forms.View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false
        };
        private readonly SimpleButton buttonAdd = new SimpleButton { Name = "buttonAdd", Text = "Add" };
        private readonly SimpleButton buttonEdit = new SimpleButton { Name = "buttonEdit", Text = "Edit" };
        private readonly SimpleButton buttonRemove = new SimpleButton { Name = "buttonRemove", Text = "Remove" };
        private readonly SimpleButton buttonClose = new SimpleButton { Name = "buttonClose", Text = "Close" };

        public ContractorListForm(IContractorListPresenter presenter)
        {
            this.presenter = presenter;
            Text = "Contractor Configuration";
            ClientSize = new Size(720, 420);
            MinimumSize = new Size(480, 300);
            // Column order must match the order of values built in LoadContractors.
            foreach (var column in new[] { "Contact", "Company", "Trade Services", "Insurance Expires", "Police Check Expires" })
            {
                listContractors.Columns.Add(column, 140);
            }
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            // Right-to-left flow puts Close rightmost and Add leftmost.
            buttons.Controls.AddRange(new System.Windows.Forms.Control[] { buttonClose, buttonRemove, buttonEdit, buttonAdd });
            Controls.Add(listContractors);
            Controls.Add(buttons);
            CancelButton = buttonClose;

            // A new contractor goes through the same form as an edit; only the presenter differs.
            buttonAdd.Click += (s, e) => showContractor(presenter.AddNewContractor());
            buttonEdit.Click += (s, e) => editContractor();
            buttonRemove.Click += (s, e) => removeContractor();
            buttonClose.Click += (s, e) => { DialogResult = DialogResult.Cancel; };
            listContractors.DoubleClick += (s, e) => editContractor();
            LoadContractors();
        }

        /// <summary>
        /// Lists the contractors as the service holds them now.
        /// </summary>
        public void LoadContractors()
        {
            listContractors.Items.Clear();
            foreach (ContractorViewModel contractor in presenter.GetContractorList())
            {
                var item = new ListViewItem(new[]
                {
                    contractor.ContactFullName, contractor.ContactCompanyName,
                    string.Join(", ", (contractor.TradeServiceInfoList ?? new TradeServiceInfoViewModel[0]).Select(t => t.TradeServiceType)),
                    date(contractor.InsuranceExpireDate), date(contractor.PoliceCheckExpireDate)
                }) { Tag = contractor };
                listContractors.Items.Add(item);
            }
        }

        private static string date(DateTime? value)
        {
            // Uses the current culture's short date format; a missing date shows as an empty cell.
            return value.HasValue ? value.Value.ToShortDateString() : string.Empty;
        }

        private ContractorViewModel selectedContractor
        {
            get { return listContractors.SelectedItems.Count == 0 ? null : (ContractorViewModel)listContractors.SelectedItems[0].Tag; }
        }

        private void editContractor()
        {
            if (selectedContractor != null)
            {
                showContractor(presenter.EditContractor(selectedContractor));
            }
        }

        private void showContractor(IContractorInfoPresenter infoPresenter)
        {
            using (var form = new ContractorInfoForm(infoPresenter))
            {
                // The dialog result is not examined, because the reload below picks up whatever
                // was stored.
                form.ShowDialog(this);
            }
            LoadContractors();
        }

        private void removeContractor()
        {
            ContractorViewModel contractor = selectedContractor;
            if (contractor == null || XtraMessageBox.Show(this, string.Format("Remove the contractor '{0}'?", contractor.ContactFullName), Text,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            // A null error means the removal succeeded; otherwise its message is shown.
            ContractorError error = presenter.RemoveContractor(contractor);
            if (error != null)
            {
                XtraMessageBox.Show(this, error.ErrorMessage, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // Reloads even after an error so the list matches the presenter.
            LoadContractors();
        }
    }
}
