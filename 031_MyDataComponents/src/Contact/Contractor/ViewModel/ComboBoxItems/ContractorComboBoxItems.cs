/*
 * Keeps one contractor lookup list for a view: its cached Items, the SelectedItem and, for
 * qualifications, the AssetCategory. A ContractorComboBoxService created for the same ComboBoxType
 * stores the changes. AddItem, UpdateItem and RemoveItem pass each change to that service and
 * reload Items only when it reports success, so a refused or failed change leaves the cached list
 * as it was. Items starts as an empty list and is not loaded by the constructor.
 */
using System.Collections.Generic;
using System.Linq;

namespace MyData.Components.Contact.Contractor.ViewModel.ComboBoxItems
{
    public class ContractorComboBoxItems
    {
        private readonly IContractorComboBoxService _comboBoxService;

        public IEnumerable<IContractorComboBox> Items { get; set; }

        public string AssetCategory { get; set; }

        public IContractorComboBox SelectedItem { get; set; }

        public ContractorComboBoxType ComboBoxType { get; private set; }

        public ContractorComboBoxItems(ContractorComboBoxType comboBoxType)
        {
            ComboBoxType = comboBoxType;
            _comboBoxService = new ContractorComboBoxService(ComboBoxType);
            Items = new List<IContractorComboBox>();
        }

        public bool IsEmpty()
        {
            return !Items.Any();
        }

        /// <summary>
        /// Checks only the cached Items, by ItemValue with ordinal, case-sensitive comparison, so
        /// it reflects stored data only as far as Items has been loaded or refreshed.
        /// </summary>
        public bool IsValidValue(string newValue)
        {
            return Items.All(i => i.ItemValue != newValue);
        }

        /// <summary>
        /// For qualifications, AssetCategory must be set first: it goes to the service for the
        /// duplicate check and the new record, and the refresh reads the same category.
        /// </summary>
        public bool AddItem(string newValue)
        {
            if (_comboBoxService.AddComboBoxItem(newValue, AssetCategory))
            {
                updateList();
                return true;
            }

            return false;
        }

        /// <summary>
        /// Acts on SelectedItem; a null selection is refused by the service and returns false.
        /// </summary>
        public bool UpdateItem(string newValue)
        {
            if (_comboBoxService.UpdateComboBoxItem(SelectedItem, newValue))
            {
                updateList();
                return true;
            }

            return false;
        }

        public bool RemoveItem()
        {
            if (_comboBoxService.DeleteComboBoxItem(SelectedItem))
            {
                updateList();
                return true;
            }

            return false;
        }

        /// <summary>
        /// A ComboBoxType with no case here leaves Items unchanged.
        /// </summary>
        private void updateList()
        {
            switch (ComboBoxType)
            {
                case ContractorComboBoxType.Qualification:
                    Items = _comboBoxService.GetQualificationItems(AssetCategory);
                    break;
                case ContractorComboBoxType.RateType:
                    Items = _comboBoxService.GetRateTypeItems();
                    break;
                case ContractorComboBoxType.TradeType:
                    Items = _comboBoxService.GetServiceTypeItems();
                    break;
            }
        }
    }

}
