/*
 * Backs a dialog that edits one trade service entry of a contractor: its service type,
 * qualifications, rates and zones. Add and remove calls return a bool. Save takes an optional
 * removeZone flag that defaults to false, and HasInvalidZone is a separate check. Each lookup
 * comes both as a full list and as an "available" list, and each combo-box getter returns a
 * ContractorComboBoxItems. Qualification lookups take an asset category, which ValidAssetCategory
 * can check.
 */
using System.Collections.Generic;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Contact.Contractor.ViewModel;
using MyData.Components.Contact.Contractor.ViewModel.ComboBoxItems;

namespace MyData.Components.Contact.Contractor.View.Presenter
{
    public interface IContractorTradeInfoPresenter
    {
        TradeServiceInfoViewModel SelectedTradeServiceInfo { get; }
        bool IsEditDialog { get; }
        string SelectedTradeInfoServiceType { get; }
        string ContactName { get; }

        IEnumerable<IAssetCategoryMetadata> GetAllAssetCategories();
        bool ValidAssetCategory(string assetCategory);
        void RefreshContractor();
        bool TradeServiceSelected();
        bool IsValidTradeServiceType();
        bool HasInvalidZone();
        bool Save(bool removeZone = false);
        bool AddServiceQualification(QualificationItemViewModel selectedItem);
        bool RemoveServiceQualification(ServiceQualificationViewModel selectedQualification);
        /// <summary>
        /// The rate amount is passed separately from the chosen rate type item.
        /// </summary>
        bool AddServiceRate(RateTypeItemViewModel selectedItem, double rate);
        bool RemoveServiceRate(ServiceRateViewModel rate);
        void SetAvailableZonesCheckedList(IEnumerable<string> zoneCBItems);
        void SelectZones(bool isSelected);
        IEnumerable<RateTypeItemViewModel> GetRateTypeItems();
        IEnumerable<QualificationItemViewModel> GetQualifcationNameItems(string assetCategory);
        IEnumerable<ServiceTypeItemViewModel> GetAllTradeTypeItems();

        ContractorComboBoxItems GetRateTypeComboBoxItems();
        IEnumerable<RateTypeItemViewModel> GetAvailableRateTypeItems();
        ContractorComboBoxItems GetTradeTypeComboBoxItems();
        IEnumerable<ServiceTypeItemViewModel> GetAvailableServiceTypeItems();
        ContractorComboBoxItems GetQualificationComboBoxItems(string assetCategory);
        IEnumerable<QualificationItemViewModel> GetAvailableQualificationNameItems(string assetCategory);
        void SetDisplayNameToQualificationItem();
    }
}
