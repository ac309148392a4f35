/*
 * Backs a dialog that adds or edits one trade service entry on a contractor. The constructor
 * captures the contractor's selected entry once, and zone, rate and qualification edits change
 * that captured object. Save first filters the zones and adds or updates the entry on the
 * contractor, then persists the contractor through the contractor service. The lookup lists come
 * from the two services, and the "Available" variants leave out item IDs the contractor already
 * uses. SetAvailableZonesCheckedList is what sets the IsRemoved flags that HasInvalidZone and
 * Save(true) read, so it has to run before them for those flags to mean anything.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Contact.Contractor.ViewModel;
using MyData.Components.Contact.Contractor.ViewModel.ComboBoxItems;
using MyData.Components.Services;

namespace MyData.Components.Contact.Contractor.View.Presenter
{
    public class ContractorTradeInfoPresenter : IContractorTradeInfoPresenter
    {
        private readonly IAssetRegisterService _assetRegisterService;
        private readonly IContractorService _contractorService;
        private readonly ContractorViewModel _contractor;
        /// <summary>
        /// Fixed at construction. If the contractor's selection changes later, this field still
        /// refers to the original entry, while the SelectedTradeServiceInfo property reads the
        /// current one.
        /// </summary>
        private readonly TradeServiceInfoViewModel _tradeServiceInfo;
        private readonly bool _isEditDialog;

        public ContractorTradeInfoPresenter(IAssetRegisterService assetRegisterService, IContractorService contractorService, ContractorViewModel contractor, bool isEditDialog)
        {
            _assetRegisterService = assetRegisterService;
            _contractor = contractor;
            _contractorService = contractorService;
            // The contractor must already have a selected entry. Most methods dereference this
            // field without a null check.
            _tradeServiceInfo = _contractor.SelectedTradeServiceInfo;
            _isEditDialog = isEditDialog;
        }
        
        /// <summary>
        /// Reads the contractor's current selection, not the captured field used by the save and
        /// edit methods.
        /// </summary>
        public TradeServiceInfoViewModel SelectedTradeServiceInfo
        {
            get { return _contractor.SelectedTradeServiceInfo; }
        }

        public bool IsEditDialog
        {
            get { return _isEditDialog; }
        }

        /// <summary>
        /// Reads the captured entry, so it reflects the selection as it was when the presenter was
        /// created.
        /// </summary>
        public string SelectedTradeInfoServiceType
        {
            get { return _tradeServiceInfo.TradeServiceType; }
        }

        public string ContactName
        {
            get { return _contractor.ContactFullName; }
        }

        /// <summary>
        /// Provides all the asset categories stored in the database.
        /// </summary>
        public IEnumerable<IAssetCategoryMetadata> GetAllAssetCategories()
        {
            return _assetRegisterService.GetAllAssetCategories();
        }

        /// <summary>
        /// Checks if the asset category exist in the database.
        /// </summary>
        public bool ValidAssetCategory(string assetCategory)
        {
            // A null or empty category returns false without calling the asset register service.
            return !string.IsNullOrEmpty(assetCategory) && _assetRegisterService.ContainsAsset(assetCategory);
        }

        public void RefreshContractor()
        {
            // Only the trade service list is copied from the reloaded contractor. If the service
            // returns null, the current list is kept.
            ContractorViewModel refreshedContractor = _contractorService.GetContractorById(_contractor.ContractorId);
            if(refreshedContractor != null)
            {
                _contractor.TradeServiceInfoList = refreshedContractor.TradeServiceInfoList;
            }
        }

        /// <summary>
        /// Checks if the service tyoe is not empty or null.
        /// </summary>
        public bool TradeServiceSelected()
        {
            return !string.IsNullOrEmpty(_tradeServiceInfo.TradeServiceType);
        }

        /// <summary>
        /// Ensures that the service type does not already exist if the existing service type is not being edited.
        /// </summary>
        public bool IsValidTradeServiceType()
        {
            // In the edit dialog the uniqueness check is skipped and the result is always true.
            // Otherwise the service judges the captured entry against the contact ID.
            return _isEditDialog || _contractorService.IsValidTradeService(_tradeServiceInfo, _contractor.ContactId);
        }

        /// <summary>
        /// Checks if any selected zone has been flagged as removed.
        /// </summary>
        public bool HasInvalidZone()
        {
            // A removed zone counts only if it is also selected. ServiceZones must be non-null
            // here.
            var zones = _tradeServiceInfo.ServiceZones.Where(z => z.IsSelected && z.IsRemoved);
            return zones.Any();
        }

        /// <summary>
        /// Adds the list of selected zones if the remove zone flag is true.
        /// Else check adds all the selected zones.
        /// </summary>
        /// <param name="removeZone">Flag to determine which list of selected zones should be added.</param>
        public bool Save(bool removeZone = false)
        {
            // SaveContractor runs only when SaveTradeInfo returns true, so a failed add or update
            // never reaches the contractor service.
            bool saveResult = SaveTradeInfo(removeZone);
            return saveResult && SaveContractor();
        }

        private bool SaveTradeInfo(bool removeZone)
        {
            // Unselected zones are always dropped. With zones A (selected), B (selected, removed)
            // and C (unselected), removeZone true keeps [A] and false keeps [A, B]. The filtered
            // array replaces ServiceZones even if the add or update below then fails.
            var zones = removeZone ? _tradeServiceInfo.ServiceZones.Where(x => x.IsSelected && !x.IsRemoved) : _tradeServiceInfo.ServiceZones.Where(x => x.IsSelected);
            _tradeServiceInfo.ServiceZones = zones.ToArray();

            // Editing updates the existing entry on the contractor; a new dialog adds the entry
            // instead.
            if (_isEditDialog)
            {
                return _contractor.UpdateTradeServiceInfoViewModel(_tradeServiceInfo);
            }

            return _contractor.AddTradeServiceInfoViewModel(_tradeServiceInfo);
        }

        private bool SaveContractor()
        {
            ContractorError result = _contractorService.UpdateContractor(_contractor);
            // A null ContractorError from the service means the update succeeded.
            return result == null;
        }

        /// <summary>
        /// Adds the qualification view model to the trade service info view model.
        /// </summary>
        /// <param name="selectedItem">The selected qualification item.</param>
        /// <returns>true if qualification is added, false otherwise.</returns>
        public bool AddServiceQualification(QualificationItemViewModel selectedItem)
        {
            // A null selection adds nothing and reports failure.
            if (selectedItem == null)
            {
                return false;
            }

            var serviceQualification = new ServiceQualificationViewModel();
            // The stored qualification gets a new item holding copies of the three fields, so it
            // does not hold the selected item instance.
            var qualItem = new QualificationItemViewModel()
                {
                    AssetCategory = selectedItem.AssetCategory,
                    QName = selectedItem.QName,
                    Qid = selectedItem.Qid
                };
            // The display name comes from the asset register lookup by category identifier. The
            // result and its UIMetadata are used without a null check.
            serviceQualification.AssetCategoryDisplayName = _assetRegisterService.GetAssetCategoryByIdentifier(selectedItem.AssetCategory).UIMetadata.DisplayName;
            serviceQualification.QualificationItemViewModel = qualItem;

            // The result is whatever AddQualificationViewModel reports, so a rejected add returns
            // false.
            if (!_tradeServiceInfo.AddQualificationViewModel(serviceQualification))
            {
                return false;
            }

            return true;
        }

        public bool RemoveServiceQualification(ServiceQualificationViewModel selectedQualification)
        {
            return _tradeServiceInfo.RemoveQualificationViewModel(selectedQualification);
        }

        public void SetDisplayNameToQualificationItem()
        {
            var serviceQualifications = _tradeServiceInfo.Qualifications;
            // With no qualifications there is nothing to refresh.
            if (serviceQualifications == null || !serviceQualifications.Any())
            {
                return;
            }

            foreach (var serviceQualification in serviceQualifications)
            {
                // Applies the same display-name lookup as AddServiceQualification to every
                // qualification already on the entry.
                serviceQualification.AssetCategoryDisplayName = _assetRegisterService.GetAssetCategoryByIdentifier(serviceQualification.AssetCategory).UIMetadata.DisplayName;
            }
        }

        public bool AddServiceRate(RateTypeItemViewModel selectedItem, double rate)
        {
            // selectedItem must be non-null; its RateType and RId are copied into a new item
            // before the rate is attached.
            var serviceRate = new ServiceRateViewModel();
            var rateItem = new RateTypeItemViewModel()
            {
                RateType = selectedItem.RateType,
                RId = selectedItem.RId
            };
            serviceRate.RateTypeItemViewModel = rateItem;
            serviceRate.Rate = rate;

            return _tradeServiceInfo.AddRateViewModel(serviceRate);
        }

        public bool RemoveServiceRate(ServiceRateViewModel rate)
        {
            return _tradeServiceInfo.RemoveRateViewModel(rate);
        }

        public void SetAvailableZonesCheckedList(IEnumerable<string> zoneCBItems)
        {
            // A null list leaves the existing zones untouched.
            if(zoneCBItems == null)
            {
                return;
            }

            var serviceZones = _tradeServiceInfo.ServiceZones;

            var zoneItems = new List<ServiceZoneViewModel>();

            // With no existing zones, every offered name becomes an unselected zone, and none are
            // flagged removed.
            if (serviceZones == null)
            {
                zoneItems.AddRange(zoneCBItems.Select(z => new ServiceZoneViewModel() { ServiceZone = z, IsSelected = false }));
            }
            else
            {
                // Existing zone objects are kept as they are, so their IsSelected survives, and
                // unselected zones are appended for names not yet present. For example, existing
                // [North (selected), East] with offered [North, South] gives [North (selected),
                // East (removed), South].
                zoneItems = serviceZones.ToList();
                var existingServiceZones = serviceZones.Select(i => i.ServiceZone);
                zoneItems.AddRange(zoneCBItems.Where(zoneCbItem => !existingServiceZones.Contains(zoneCbItem)).Select(zoneCbItem => new ServiceZoneViewModel() { ServiceZone = zoneCbItem, IsSelected = false }));

                var toBeRetainedZones = zoneItems.Select(i => i.ServiceZone);
                // Names no longer offered are flagged IsRemoved. This method only ever sets the
                // flag to true and never clears it.
                foreach (var currentZone in toBeRetainedZones)
                {
                    if (zoneCBItems.Contains(currentZone))
                    {
                        continue;
                    }
                
                    // First returns the first zone with this name, so when names are duplicated
                    // each pass flags that same first zone.
                    var zone = zoneItems.First(z=>z.ServiceZone == currentZone);
                    zone.IsRemoved = true;
                }
            }
            
            _tradeServiceInfo.ServiceZones = zoneItems.ToArray();
        }

        public void SelectZones(bool isSelected)
        {
            // Sets every zone to the same IsSelected value and reassigns the array. ServiceZones
            // must be non-null.
            var zones = _tradeServiceInfo.ServiceZones.ToList();
            foreach (var zone in zones)
            {
                zone.IsSelected = isSelected;
            }

            _tradeServiceInfo.ServiceZones = zones.ToArray();
        }

        public IEnumerable<RateTypeItemViewModel> GetRateTypeItems()
        {
            return _contractorService.GetRateTypeItems();
        }

        public IEnumerable<QualificationItemViewModel> GetQualifcationNameItems(string assetCategory)
        {
            return _contractorService.GetQualificationItems(assetCategory);
        }

        public IEnumerable<ServiceTypeItemViewModel> GetAllTradeTypeItems()
        {
            return _contractorService.GetServiceTypeItems();
        }

        public ContractorComboBoxItems GetRateTypeComboBoxItems()
        {
            var rateTypeItems = _contractorService.GetRateTypeItems();
            // Wraps the full, unfiltered rate type list, tagged as the RateType combo box.
            var contractorComboBoxItems = new ContractorComboBoxItems(ContractorComboBoxType.RateType)
            {
                Items = rateTypeItems
            };
            
            return contractorComboBoxItems;
        }

        /// <summary>
        /// Gets all the trade service rate type items that have not been used yet.
        /// </summary>
        /// <returns>Collection of available rate type items.</returns>
        public IEnumerable<RateTypeItemViewModel> GetAvailableRateTypeItems()
        {
            var rateTypeItems = _contractorService.GetRateTypeItems();
            var availableRateTypeItems = new List<RateTypeItemViewModel>();
            // If the service list, the selected entry or its Rates is null, the full service
            // result is returned, which may itself be null.
            if (rateTypeItems != null && _contractor.SelectedTradeServiceInfo != null && _contractor.SelectedTradeServiceInfo.Rates != null)
            {
                var existingType = _contractor.SelectedTradeServiceInfo.Rates.Select(x => x.RateTypeItemViewModel);
                // Filters by ItemID against the current selection's rates. For example, rate types
                // 1, 2 and 3 with an existing rate of type 2 give [1, 3].
                availableRateTypeItems = rateTypeItems.Where(type => existingType.All(i => i.ItemID != type.ItemID)).ToList();
                
                // When the entry has no rates yet, the filtered list is not used and the service
                // list is returned as is.
                if (existingType.Any())
                {
                    return availableRateTypeItems;
                }
            }
            
            return rateTypeItems;
        }

        public ContractorComboBoxItems GetTradeTypeComboBoxItems()
        {
            var tradeTypeItems = _contractorService.GetServiceTypeItems();
            var contractorComboBoxItems = new ContractorComboBoxItems(ContractorComboBoxType.TradeType)
            {
                Items = tradeTypeItems
            };

            return contractorComboBoxItems;
        }

        /// <summary>
        /// Gets all the trade service type items that have not been used yet.
        /// </summary>
        /// <returns>Collection of available service type items.</returns>
        public IEnumerable<ServiceTypeItemViewModel> GetAvailableServiceTypeItems()
        {
            // Same pattern as GetAvailableRateTypeItems, but it compares against every trade
            // service entry on the contractor, not just the selected one.
            var serviceTypeItems = _contractorService.GetServiceTypeItems();
            var availableServiceTypeItems = new List<ServiceTypeItemViewModel>();
            if (serviceTypeItems != null && _contractor.TradeServiceInfoList != null)
            {
                var existingType = _contractor.TradeServiceInfoList.Select(x => x.ServiceTypeItemViewModel);
                availableServiceTypeItems = serviceTypeItems.Where(type => existingType.All(i => i.ItemID != type.ItemID)).ToList();
                if (existingType.Any())
                {
                    return availableServiceTypeItems;
                }
            }

            return serviceTypeItems;
        }

        public ContractorComboBoxItems GetQualificationComboBoxItems(string assetCategory)
        {
            var qualificationItems = _contractorService.GetQualificationItems(assetCategory);
            // The qualification combo box also carries the asset category its items were fetched
            // for.
            var contractorComboBoxItems = new ContractorComboBoxItems(ContractorComboBoxType.Qualification)
            {
                Items = qualificationItems,
                AssetCategory = assetCategory
            };

            return contractorComboBoxItems;
        }

        /// <summary>
        /// Gets all the qualifications that have not been used in the selected category
        /// </summary>
        /// <param name="assetCategory">The asset category to filter qualification names by.</param>
        /// <returns>Collection of qualification items</returns>
        public IEnumerable<QualificationItemViewModel> GetAvailableQualificationNameItems(string assetCategory)
        {
            var qualificationNameItems = new List<QualificationItemViewModel>();
            var qualificationItems = _contractorService.GetQualificationItems(assetCategory);
            // The candidates are already limited to one category by the service. They are compared
            // by ItemID against all of the selected entry's qualifications, whatever their
            // category.
            if (qualificationItems != null && _contractor.SelectedTradeServiceInfo != null && _contractor.SelectedTradeServiceInfo.Qualifications != null)
            {
                var existingType = _contractor.SelectedTradeServiceInfo.Qualifications.Select(x => x.QualificationItemViewModel);
                qualificationNameItems = qualificationItems.Where(type => existingType.All(i => i.ItemID != type.ItemID)).ToList();

                // With no existing qualifications, the unfiltered service list is returned.
                if (existingType.Any())
                {
                    return qualificationNameItems;
                }
            }
            
            return qualificationItems;
        }
    }
}
