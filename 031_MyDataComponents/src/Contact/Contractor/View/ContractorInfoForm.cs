/*
 * Edits one contractor held by an IContractorInfoPresenter: its contact, three check dates and its
 * trade services. Dates are read from the editors into the presenter's view model only inside
 * store, just before the contractor is created or updated. Adding a trade service stores the
 * contractor first, then opens the trade service form; after that form closes, the presenter
 * refreshes and the list is redrawn from presenter.TradeServiceInfoList. The contact is picked
 * through ContactManagerDialog in select mode, and only while the contractor is new.
 */
namespace MyData.Components.Contact.Contractor.View
{
    using System;
    using System.Drawing;
    using System.Globalization;
    using System.Linq;
    using System.Windows.Forms;
    using Control;
    using DevExpress.XtraEditors;
    using Presenter;
    using ViewModel;

    /// <summary>
    /// One contractor: its contact (chosen from the address book when the contractor is new), its
    /// insurance and police check dates and its trade services, each edited in the trade service
    /// form; Save creates or updates the contractor through the presenter.
    /// </summary>
    public class ContractorInfoForm : MyDataBaseForm
    {
        private readonly IContractorInfoPresenter presenter;

        private readonly TextEdit textContact = new TextEdit { Name = "textContact", Width = 260 };
        private readonly SimpleButton buttonSelectContact = new SimpleButton { Name = "buttonSelectContact", Text = "Select..." };
        private readonly DateEdit dateInsuranceExpire = new DateEdit { Name = "dateInsuranceExpire", Width = 120 };
        private readonly DateEdit datePoliceCheckIssue = new DateEdit { Name = "datePoliceCheckIssue", Width = 120 };
        private readonly DateEdit datePoliceCheckExpire = new DateEdit { Name = "datePoliceCheckExpire", Width = 120 };
        private readonly ListView listTradeServices = new ListView
        {
            Name = "listTradeServices", Dock = DockStyle.Fill, View = System.Windows.Forms.View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false
        };
        private readonly SimpleButton buttonAddTrade = new SimpleButton { Name = "buttonAddTrade", Text = "Add" };
        private readonly SimpleButton buttonEditTrade = new SimpleButton { Name = "buttonEditTrade", Text = "Edit" };
        private readonly SimpleButton buttonRemoveTrade = new SimpleButton { Name = "buttonRemoveTrade", Text = "Remove" };
        private readonly SimpleButton buttonSave = new SimpleButton { Name = "buttonSave", Text = "Save" };
        private readonly SimpleButton buttonCancel = new SimpleButton { Name = "buttonCancel", Text = "Cancel" };

        public ContractorInfoForm(IContractorInfoPresenter presenter)
        {
            this.presenter = presenter;
            // The presenter's IsEditDialog drives the title, whether the contact can be changed,
            // and whether store creates or updates.
            Text = presenter.IsEditDialog ? "Edit Contractor" : "New Contractor";
            ClientSize = new Size(600, 420);
            MinimumSize = new Size(480, 340);
            // The contact name is display only; it changes only through SetContact.
            textContact.Properties.ReadOnly = true;
            buttonSelectContact.Enabled = !presenter.IsEditDialog;
            foreach (var column in new[] { "Service Type", "Rating", "Approved", "Approved Jobs" })
            {
                listTradeServices.Columns.Add(column, 120);
            }

            // Two columns fill row by row, so each caption in the array below must be followed by
            // its editor.
            var details = new TableLayoutPanel { Dock = DockStyle.Top, AutoSize = true, ColumnCount = 2 };
            details.Controls.AddRange(new System.Windows.Forms.Control[]
            {
                label("Contact:"), row(textContact, buttonSelectContact),
                label("Insurance expires:"), dateInsuranceExpire,
                label("Police check issued:"), datePoliceCheckIssue,
                label("Police check expires:"), datePoliceCheckExpire,
                label("Trade services:"), row(buttonAddTrade, buttonEditTrade, buttonRemoveTrade)
            });
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.AddRange(new System.Windows.Forms.Control[] { buttonCancel, buttonSave });
            // The list is added before the docked panels so that it fills what they leave.
            Controls.Add(listTradeServices);
            Controls.Add(details);
            Controls.Add(buttons);
            // Esc closes with Cancel; a contractor already created while adding a trade service is
            // not removed by cancelling.
            CancelButton = buttonCancel;

            buttonSelectContact.Click += (s, e) => selectContact();
            buttonAddTrade.Click += (s, e) => addTradeService();
            buttonEditTrade.Click += (s, e) => editTradeService();
            buttonRemoveTrade.Click += (s, e) => removeTradeService();
            listTradeServices.DoubleClick += (s, e) => editTradeService();
            buttonSave.Click += (s, e) => save();
            buttonCancel.Click += (s, e) => { DialogResult = DialogResult.Cancel; };

            ContractorViewModel contractor = presenter.Contractor;
            textContact.Text = contractor.ContactFullName;
            // Editors show the view model's dates; a null date leaves the editor empty.
            dateInsuranceExpire.EditValue = contractor.InsuranceExpireDate;
            datePoliceCheckIssue.EditValue = contractor.PoliceCheckIssueDate;
            datePoliceCheckExpire.EditValue = contractor.PoliceCheckExpireDate;
            showTradeServices();
        }

        private static Label label(string text)
        {
            return new Label { Text = text, AutoSize = true, Anchor = AnchorStyles.Left };
        }

        private static FlowLayoutPanel row(params System.Windows.Forms.Control[] controls)
        {
            var panel = new FlowLayoutPanel { AutoSize = true };
            panel.Controls.AddRange(controls);
            return panel;
        }

        private void showTradeServices()
        {
            listTradeServices.Items.Clear();
            // Each item's Tag is the trade service view model, and edit and remove pass it back to
            // the presenter.
            foreach (TradeServiceInfoViewModel tradeService in presenter.TradeServiceInfoList)
            {
                listTradeServices.Items.Add(new ListViewItem(new[]
                {
                    tradeService.TradeServiceType, tradeService.Rating.ToString(CultureInfo.CurrentCulture),
                    tradeService.IsApprovedContractor ? "Yes" : "No", tradeService.NoOfApprovedJobs.ToString(CultureInfo.CurrentCulture)
                }) { Tag = tradeService });
            }
        }

        private void selectContact()
        {
            using (var dialog = new ContactManagerDialog(true))
            {
                // SelectedContactRecord can be null even when the result is OK, so both conditions
                // are needed.
                if (dialog.ShowDialog(this) == DialogResult.OK && dialog.SelectedContactRecord != null)
                {
                    SetContact(dialog.SelectedContactRecord);
                }
            }
        }

        /// <summary>The contact chosen in the address book becomes the contractor's.</summary>
        public void SetContact(IContactRecord contact)
        {
            ContractorViewModel contractor = presenter.Contractor;
            // The contact's EntryID becomes the contractor's ContactId; name and company are
            // copied so they can be shown without another lookup.
            contractor.ContactId = Convert.ToInt32(contact.EntryID);
            contractor.ContactFullName = contact.FullName;
            contractor.ContactCompanyName = contact.CompanyName;
            textContact.Text = contractor.ContactFullName;
        }

        private void readDates()
        {
            ContractorViewModel contractor = presenter.Contractor;
            contractor.InsuranceExpireDate = date(dateInsuranceExpire);
            contractor.PoliceCheckIssueDate = date(datePoliceCheckIssue);
            contractor.PoliceCheckExpireDate = date(datePoliceCheckExpire);
        }

        private static DateTime? date(DateEdit edit)
        {
            // An empty editor gives null rather than the editor's DateTime, so dates the user
            // cleared are stored as missing.
            return edit.EditValue == null || edit.EditValue is DBNull ? (DateTime?)null : edit.DateTime;
        }

        /// <summary>
        /// Creates or updates the contractor; a message tells why when the service refuses.
        /// </summary>
        private bool store()
        {
            // Dates are copied before saving because the editors are not bound to the view model.
            readDates();
            // a new contractor is created once (its first trade service or Save), then updated
            ContractorError error = presenter.IsEditDialog || presenter.Contractor.ContractorId > 0 ? presenter.SaveContractor() : presenter.CreateContractor();
            if (error != null)
            {
                XtraMessageBox.Show(this, error.ErrorMessage, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // On refusal the form stays open so the user can correct the data.
                return false;
            }
            return true;
        }

        private void save()
        {
            if (store())
            {
                // Setting DialogResult closes the modal form, and the list form then reloads.
                DialogResult = DialogResult.OK;
            }
        }

        private void addTradeService()
        {
            // the trade service form saves the contractor it belongs to: a new one is created first
            if (store())
            {
                // When store fails, the trade service form is not opened.
                showTradeService(presenter.AddNewTradeServiceInfo());
            }
        }

        private void editTradeService()
        {
            if (listTradeServices.SelectedItems.Count > 0)
            {
                // The trade service presenter is built from the view model kept in the selected
                // item's Tag.
                showTradeService(presenter.EditTradeServiceInfo((TradeServiceInfoViewModel)listTradeServices.SelectedItems[0].Tag));
            }
        }

        private void showTradeService(IContractorTradeInfoPresenter tradeInfoPresenter)
        {
            using (var form = new ContractorTradeServiceInfoForm(tradeInfoPresenter))
            {
                // The result is ignored: the refresh below runs after both Save and Cancel.
                form.ShowDialog(this);
            }
            // the stored trade services, with the ids the service gave them
            tradeInfoPresenter.RefreshContractor();
            showTradeServices();
        }

        private void removeTradeService()
        {
            if (listTradeServices.SelectedItems.Count > 0)
            {
                // The list is redrawn from the presenter's list, so it shows whatever the
                // presenter kept after the removal.
                presenter.RemoveTradeServiceInfo((TradeServiceInfoViewModel)listTradeServices.SelectedItems[0].Tag);
                showTradeServices();
            }
        }
    }
}
