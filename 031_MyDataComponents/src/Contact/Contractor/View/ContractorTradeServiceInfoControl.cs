/*
 * Edits one trade service (the presenter's SelectedTradeServiceInfo) inside a host form, and
 * closes that form through its DialogResult. AssignTradeServiceInfo must run before the user acts:
 * it stores the presenter and form that every handler uses, fills the combos, and hands the global
 * zone names to the presenter. Adding or removing a qualification or rate goes through the
 * presenter, and showLists then redraws the lists from the view model. Save copies the editors
 * into the view model, runs the presenter's checks in order, and only then calls presenter.Save.
 */
namespace MyData.Components.Contact.Contractor.View
{
    using System;
    using System.Linq;
    using System.Windows.Forms;
    using Cysalix.Data.ComboBox.Data;
    using DevExpress.XtraEditors;
    using Presenter;
    using ViewModel;

    /// <summary>
    /// One trade service of a contractor: its type, rating and approval, the qualifications it
    /// holds per asset category, its rates and the zones it covers; saved through the presenter.
    /// </summary>
    public class ContractorTradeServiceInfoControl : XtraUserControl
    {
        /// <summary>
        /// Set only by AssignTradeServiceInfo; the handlers rely on it.
        /// </summary>
        private IContractorTradeInfoPresenter presenter;
        /// <summary>
        /// The host form receives the DialogResult and owns the message boxes.
        /// </summary>
        private Form form;
        private readonly ComboBoxEdit comboServiceType = new ComboBoxEdit { Name = "comboServiceType", Width = 200 };
        private readonly SpinEdit spinRating = new SpinEdit { Name = "spinRating", Width = 60 };
        private readonly CheckEdit checkApproved = new CheckEdit { Name = "checkApproved", Text = "Approved contractor", Width = 150 };
        private readonly ComboBoxEdit comboCategory = new ComboBoxEdit { Name = "comboCategory", Width = 160 };
        private readonly ComboBoxEdit comboQualification = new ComboBoxEdit { Name = "comboQualification", Width = 160 };
        /// <summary>
        /// Qualifications are bound as view models and show their QualificationName; the other
        /// lists use Item.
        /// </summary>
        private readonly ListBox listQualifications = new ListBox { Name = "listQualifications", Dock = DockStyle.Fill, DisplayMember = "QualificationName" };
        private readonly ComboBoxEdit comboRateType = new ComboBoxEdit { Name = "comboRateType", Width = 160 };
        private readonly SpinEdit spinRate = new SpinEdit { Name = "spinRate", Width = 80 };
        private readonly ListBox listRates = new ListBox { Name = "listRates", Dock = DockStyle.Fill };
        /// <summary>
        /// Checks are not written to the view model until Save.
        /// </summary>
        private readonly CheckedListBox listZones = new CheckedListBox { Name = "listZones", Dock = DockStyle.Fill, CheckOnClick = true };
        private readonly SimpleButton buttonSave = new SimpleButton { Name = "buttonSave", Text = "Save" };
        private readonly SimpleButton buttonCancel = new SimpleButton { Name = "buttonCancel", Text = "Cancel" };

        public ContractorTradeServiceInfoControl()
        {
            foreach (var combo in new[] { comboServiceType, comboCategory, comboQualification, comboRateType })
            {
                // Typing is disabled, so a combo selection is always one of the Items added to it,
                // or none.
                combo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            }
            var layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 1 };
            layout.Controls.Add(row("Service type:", comboServiceType, new Label { Text = "Rating:", AutoSize = true }, spinRating, checkApproved));
            layout.Controls.Add(row("Qualification:", comboCategory, comboQualification, button("Add", addQualification), button("Remove", removeQualification)));
            layout.Controls.Add(listQualifications);
            layout.Controls.Add(row("Rate:", comboRateType, spinRate, button("Add", addRate), button("Remove", removeRate)));
            layout.Controls.Add(listRates);
            layout.Controls.Add(new Label { Text = "Zones:", AutoSize = true });
            layout.Controls.Add(listZones);
            layout.Controls.Add(row(string.Empty, buttonSave, buttonCancel));
            Controls.Add(layout);

            buttonSave.Click += (s, e) => save();
            // Cancel sets only the host's result; nothing here is written to the view model.
            buttonCancel.Click += (s, e) => { form.DialogResult = DialogResult.Cancel; };
            // Changing the category reloads the qualification names for it.
            comboCategory.SelectedIndexChanged += (s, e) => fillQualificationNames();
        }

        private static FlowLayoutPanel row(string caption, params System.Windows.Forms.Control[] controls)
        {
            var panel = new FlowLayoutPanel { AutoSize = true, Dock = DockStyle.Top };
            // Every row starts with a caption label, which is empty for the Save and Cancel row.
            panel.Controls.Add(new Label { Text = caption, AutoSize = true, Width = 90 });
            panel.Controls.AddRange(controls);
            return panel;
        }

        private static SimpleButton button(string text, Action action)
        {
            var button = new SimpleButton { Text = text, Width = 70 };
            // The action is called on each click of the returned button.
            button.Click += (s, e) => action();
            return button;
        }

        /// <summary>
        /// Shows the presenter's trade service in the form that hosts this control.
        /// </summary>
        public void AssignTradeServiceInfo(IContractorTradeInfoPresenter tradeInfoPresenter, Form hostForm)
        {
            presenter = tradeInfoPresenter;
            form = hostForm;
            TradeServiceInfoViewModel tradeService = presenter.SelectedTradeServiceInfo;

            // An edit lists every trade type; a new service lists the types the presenter reports
            // as available. A null result gives an empty combo.
            var serviceTypes = presenter.IsEditDialog ? presenter.GetAllTradeTypeItems() : presenter.GetAvailableServiceTypeItems();
            comboServiceType.Properties.Items.AddRange((serviceTypes ?? new ServiceTypeItemViewModel[0]).Select(item => new Item(item.TradeType, item)).ToArray());
            // The entry whose text equals the presenter's service type is preselected; no match
            // leaves the combo empty.
            comboServiceType.SelectedItem = comboServiceType.Properties.Items.Cast<Item>().FirstOrDefault(item => item.Text == presenter.SelectedTradeInfoServiceType);
            // The service type can only be chosen for a new trade service.
            comboServiceType.Enabled = !presenter.IsEditDialog;
            spinRating.Value = tradeService.Rating;
            checkApproved.Checked = tradeService.IsApprovedContractor;

            // Category items carry the category Identifier, which fillQualificationNames reads
            // back as a string.
            comboCategory.Properties.Items.AddRange(presenter.GetAllAssetCategories().Select(category => new Item(category.UIMetadata.DisplayName, category.Identifier)).ToArray());
            comboRateType.Properties.Items.AddRange((presenter.GetRateTypeItems() ?? new RateTypeItemViewModel[0]).Select(item => new Item(item.RateType, item)).ToArray());

            // Uses the "globalZone" combo collection; a missing collection manager or collection
            // gives no zone names.
            var zones = ComboBoxItemCollectionManager.CollectionManager == null ? null
                : ComboBoxItemCollectionManager.CollectionManager.GetItemsCollection(new ComboBoxCollectionIdentifier("globalZone"));
            // Zone names go to the presenter before showLists, which then reads the service's
            // zones from the view model.
            presenter.SetAvailableZonesCheckedList(zones == null ? new string[0] : zones.Items.Select(item => item.Value).ToArray());
            showLists();
        }

        private void showLists()
        {
            TradeServiceInfoViewModel tradeService = presenter.SelectedTradeServiceInfo;
            // A fresh list is assigned each time so the ListBox rebinds and shows the current
            // qualifications.
            listQualifications.DataSource = (tradeService.Qualifications ?? new ServiceQualificationViewModel[0]).ToList();
            listRates.Items.Clear();
            foreach (var rate in tradeService.Rates ?? new ServiceRateViewModel[0])
            {
                listRates.Items.Add(new Item(string.Format("{0}: {1}", rate.RateType, rate.Rate), rate));
            }
            listZones.Items.Clear();
            foreach (var zone in tradeService.ServiceZones ?? new ServiceZoneViewModel[0])
            {
                // Zones marked removed get a " (removed)" suffix, and each check starts from the
                // zone's IsSelected.
                listZones.Items.Add(new Item(zone.IsRemoved ? zone.ServiceZone + " (removed)" : zone.ServiceZone, zone), zone.IsSelected);
            }
        }

        private void fillQualificationNames()
        {
            // Cleared first, so with no category selected the combo stays empty.
            comboQualification.Properties.Items.Clear();
            var category = comboCategory.SelectedItem as Item;
            if (category != null)
            {
                // For example, choosing a category item whose value is "Vehicle" asks the
                // presenter for the names under "Vehicle"; a null result gives an empty combo.
                var names = presenter.GetAvailableQualificationNameItems((string)category.Value) ?? new QualificationItemViewModel[0];
                comboQualification.Properties.Items.AddRange(names.Select(item => new Item(item.QName, item)).ToArray());
            }
        }

        private void addQualification()
        {
            var item = comboQualification.SelectedItem as Item;
            // The lists are redrawn only when the presenter accepts the addition.
            if (item != null && presenter.AddServiceQualification((QualificationItemViewModel)item.Value))
            {
                presenter.SetDisplayNameToQualificationItem();
                showLists();
                // Names are fetched from the presenter again after each change.
                fillQualificationNames();
            }
        }

        private void removeQualification()
        {
            var qualification = listQualifications.SelectedItem as ServiceQualificationViewModel;
            if (qualification != null && presenter.RemoveServiceQualification(qualification))
            {
                showLists();
                fillQualificationNames();
            }
        }

        private void addRate()
        {
            var item = comboRateType.SelectedItem as Item;
            // The spin editor's decimal value is passed as a double.
            if (item != null && presenter.AddServiceRate((RateTypeItemViewModel)item.Value, (double)spinRate.Value))
            {
                showLists();
            }
        }

        private void removeRate()
        {
            var item = listRates.SelectedItem as Item;
            // Rate items carry the ServiceRateViewModel that the presenter removes.
            if (item != null && presenter.RemoveServiceRate((ServiceRateViewModel)item.Value))
            {
                showLists();
            }
        }

        private void save()
        {
            TradeServiceInfoViewModel tradeService = presenter.SelectedTradeServiceInfo;
            var serviceType = comboServiceType.SelectedItem as Item;
            if (serviceType != null)
            {
                // With no selection, the service type already on the view model is kept.
                tradeService.ServiceTypeItemViewModel = (ServiceTypeItemViewModel)serviceType.Value;
            }
            tradeService.Rating = (int)spinRating.Value;
            tradeService.IsApprovedContractor = checkApproved.Checked;
            // The items are in the same order as the check states, so index i maps each check back
            // onto its zone view model.
            for (int i = 0; i < listZones.Items.Count; i++)
            {
                ((ServiceZoneViewModel)((Item)listZones.Items[i]).Value).IsSelected = listZones.GetItemChecked(i);
            }

            // The checks run only after the editors are copied, so they see what the user entered.
            if (!presenter.TradeServiceSelected())
            {
                XtraMessageBox.Show(form, "Please select the service type.", form.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (!presenter.IsValidTradeServiceType())
            {
                XtraMessageBox.Show(form, "The contractor already provides this service type.", form.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // removeZones is false when there is no invalid zone, and also when the user answers
            // No.
            bool removeZones = presenter.HasInvalidZone() && XtraMessageBox.Show(form,
                "Some selected zones are no longer available. Remove them from this service?", form.Text,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
            // A failed save keeps the form open with a warning; success closes it with OK.
            if (presenter.Save(removeZones))
            {
                form.DialogResult = DialogResult.OK;
            }
            else
            {
                XtraMessageBox.Show(form, "The trade service could not be saved.", form.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// A list entry: its text and the object it stands for.
        /// </summary>
        private class Item
        {
            public Item(string text, object value)
            {
                Text = text;
                Value = value;
            }

            public string Text { get; private set; }

            public object Value { get; private set; }

            public override string ToString()
            {
                return Text;
            }
        }
    }
}
