/*
 * Holds the in-memory shape of a contractor for editing: contact details, check dates and an array
 * of trade service entries. Each entry carries its own arrays of qualifications, rates and service
 * zones. The lookup item view models expose themselves to the combo box lists through
 * IContractorComboBox. Add and remove methods copy an array to a list, change the list and assign
 * a new array; a removal that leaves nothing sets the property to null, not to an empty array.
 * Each add method refuses null input and duplicates, and every method reports success as a bool.
 */
using System;
using System.Linq;
using MyData.Components.Contact.Contractor.ViewModel.ComboBoxItems;

namespace MyData.Components.Contact.Contractor.ViewModel
{

    public class ContractorViewModel
    {
        public int ContractorId { get; set; }
        public int ContactId { get; set; }
        public string ContactFullName { get; set; }
        public string ContactCompanyName { get; set; }
        public DateTime? InsuranceExpireDate { get; set; }
        public DateTime? PoliceCheckIssueDate { get; set; }
        public DateTime? PoliceCheckExpireDate { get; set; }

        public TradeServiceInfoViewModel SelectedTradeServiceInfo { get; set; }

        public TradeServiceInfoViewModel[] TradeServiceInfoList { get; set; }

        /// <summary>
        /// Entries are unique by the TypeId of their ServiceTypeItemViewModel, so a second entry
        /// for the same trade type returns false. A null list and an empty array both lead to a new
        /// one-element array.
        /// </summary>
        public bool AddTradeServiceInfoViewModel(TradeServiceInfoViewModel tradeServiceInfoView)
        {
            if (tradeServiceInfoView == null)
            {
                return false;
            }

            var list = this.TradeServiceInfoList;
            if (list != null && list.Any())
            {
                var newList = list.ToList();
                if (newList.Any(t => t.ServiceTypeItemViewModel.TypeId == tradeServiceInfoView.ServiceTypeItemViewModel.TypeId))
                {
                    return false;
                }

                newList.Add(tradeServiceInfoView);

                this.TradeServiceInfoList = newList.ToArray();
                return true;
            }

            this.TradeServiceInfoList = new[] { tradeServiceInfoView };

            return true;
        }

        /// <summary>
        /// Finds the existing entry by TradeServiceInfoId and copies the editable fields onto it in
        /// place, so every holder of that object sees the change; TradeServiceInfoId, ContractorId
        /// and ContactFullName are not copied. Arrays such as Rates are assigned by reference, so
        /// the old entry and newTradeInfo then share them. A null list or an id with no match
        /// returns false.
        /// </summary>
        public bool UpdateTradeServiceInfoViewModel(TradeServiceInfoViewModel newTradeInfo)
        {
            if (newTradeInfo == null)
            {
                return false;
            }

            var list = this.TradeServiceInfoList;
            if (list == null)
            {
                return false;
            }

            var oldItem = list.FirstOrDefault(t => t.TradeServiceInfoId == newTradeInfo.TradeServiceInfoId);

            if (oldItem == null)
            {
                return false;
            }

            oldItem.ServiceTypeItemViewModel = newTradeInfo.ServiceTypeItemViewModel;
            oldItem.IsApprovedContractor = newTradeInfo.IsApprovedContractor;
            oldItem.NoOfApprovedJobs = newTradeInfo.NoOfApprovedJobs;
            oldItem.Qualifications = newTradeInfo.Qualifications;
            oldItem.Rates = newTradeInfo.Rates;
            oldItem.Rating = newTradeInfo.Rating;
            oldItem.ServiceZones = newTradeInfo.ServiceZones;

            return true;
        }

        /// <summary>
        /// Contains and Remove use reference equality, since TradeServiceInfoViewModel overrides no
        /// Equals. Only the very instance held in the list is removed, and an equal-looking copy
        /// returns false.
        /// </summary>
        public bool RemoveTradeServiceInfoViewModel(TradeServiceInfoViewModel tradeServiceInfoView)
        {
            if (tradeServiceInfoView == null || this.TradeServiceInfoList == null)
            {
                return false;
            }

            if (!this.TradeServiceInfoList.Contains(tradeServiceInfoView))
            {
                return false;
            }

            var newList = this.TradeServiceInfoList.ToList();
            newList.Remove(tradeServiceInfoView);

            this.TradeServiceInfoList = newList.Any() ? newList.ToArray() : null;

            return true;
        }
    }

    /// <summary>
    /// ItemID and ItemValue expose Qid and QName under the IContractorComboBox names that
    /// ContractorComboBoxItems compares against.
    /// </summary>
    public class QualificationItemViewModel : IContractorComboBox
    {
        public int Qid;
        public string QName;
        public string AssetCategory;

        public int ItemID => Qid;

        public string ItemValue => QName;

    }
    public class RateTypeItemViewModel : IContractorComboBox
    {
        public int RId;
        public string RateType;

        public int ItemID => RId;

        public string ItemValue => RateType;
    }

    /// <summary>
    /// AssetCategory and QualificationName read through QualificationItemViewModel and give an
    /// empty string while it is null.
    /// </summary>
    public class ServiceQualificationViewModel
    {
        public int qualificationId { get; set; }

        public QualificationItemViewModel QualificationItemViewModel { get; set; }

        public string AssetCategory => QualificationItemViewModel == null ? string.Empty : QualificationItemViewModel.AssetCategory;

        public string QualificationName => QualificationItemViewModel == null ? string.Empty : QualificationItemViewModel.QName;

        public string AssetCategoryDisplayName { get; set; }
    }

    /// <summary>
    /// RateType reads through RateTypeItemViewModel and is empty while that is null, which feeds
    /// the duplicate check in AddRateViewModel.
    /// </summary>
    public class ServiceRateViewModel
    {
        public int RateId { get; set; }

        public RateTypeItemViewModel RateTypeItemViewModel { get; set; }

        public string RateType => RateTypeItemViewModel == null ? string.Empty : RateTypeItemViewModel.RateType;

        public double Rate { get; set; }

    }

    public class ServiceZoneViewModel
    {
        public int ZoneId { get; set; }

        public string ServiceZone { get; set; }

        public bool IsSelected { get; set; }

        public bool IsRemoved { get; set; }

    }

    public class TradeServiceInfoViewModel
    {
        public int TradeServiceInfoId { get; set; }
        public ServiceTypeItemViewModel ServiceTypeItemViewModel { get; set; }
        /// <summary>
        /// Derived from ServiceTypeItemViewModel; it is an empty string while that is null.
        /// </summary>
        public string TradeServiceType => ServiceTypeItemViewModel == null ? string.Empty : ServiceTypeItemViewModel.TradeType;

        public int Rating { get; set; }
        public bool IsApprovedContractor { get; set; }

        public int NoOfApprovedJobs { get; set; }

        public int ContractorId { get; set; }
        public string ContactFullName { get; set; }

        public ServiceQualificationViewModel[] Qualifications { get; set; }

        public ServiceRateViewModel[] Rates { get; set; }

        public ServiceZoneViewModel[] ServiceZones { get; set; }

        /// <summary>
        /// Rates are unique by the RateType string, so two rates with no RateTypeItemViewModel both
        /// read as empty and the second is refused. An empty but non-null Rates array takes the
        /// copy path, with the same result as the null case.
        /// </summary>
        public bool AddRateViewModel(ServiceRateViewModel serviceRate)
        {
            if (serviceRate == null)
            {
                return false;
            }

            var list = this.Rates;
            if (list != null)
            {
                var newList = list.ToList();
                if (newList.Any(r => r.RateType == serviceRate.RateType))
                {
                    return false;
                }

                newList.Add(serviceRate);

                this.Rates = newList.ToArray();
            }
            else
            {
                this.Rates = new[] { serviceRate };
            }

            return true;
        }

        /// <summary>
        /// Removes by reference; removing the last rate sets Rates to null, and AddRateViewModel
        /// then starts a new one-element array.
        /// </summary>
        public bool RemoveRateViewModel(ServiceRateViewModel selectedRate)
        {
            if (selectedRate == null)
            {
                return false;
            }

            var rates = this.Rates;
            if (rates == null)
            {
                return false;
            }

            var list = rates.ToList();
            if (!list.Contains(selectedRate))
            {
                return false;
            }

            list.Remove(selectedRate);

            this.Rates = list.Any() ? list.ToArray() : null;

            return true;
        }

        /// <summary>
        /// A qualification is a duplicate only when both asset category and name match, so the same
        /// name under two asset categories is allowed.
        /// </summary>
        public bool AddQualificationViewModel(ServiceQualificationViewModel qualification)
        {
            if (qualification == null)
            {
                return false;
            }

            var list = this.Qualifications;
            if (list != null)
            {
                var newList = list.ToList();
                if (newList.Any(q => q.AssetCategory == qualification.AssetCategory && q.QualificationName == qualification.QualificationName))
                {
                    return false;
                }

                newList.Add(qualification);

                this.Qualifications = newList.ToArray();
            }
            else
            {
                this.Qualifications = new[] { qualification };
            }

            return true;
        }

        /// <summary>
        /// Uses the same reference-based removal as RemoveRateViewModel; removing the last entry
        /// sets Qualifications to null.
        /// </summary>
        public bool RemoveQualificationViewModel(ServiceQualificationViewModel selectedQualification)
        {
            if (selectedQualification == null)
            {
                return false;
            }

            var qualifications = this.Qualifications;

            if (qualifications == null)
            {
                return false;
            }

            var list = qualifications.ToList();
            if (!list.Contains(selectedQualification))
            {
                return false;
            }

            list.Remove(selectedQualification);

            this.Qualifications = list.Any() ? list.ToArray() : null;

            return true;
        }
    }

    /// <summary>
    /// ItemID and ItemValue expose TypeId and TradeType; TypeId is also the key
    /// AddTradeServiceInfoViewModel uses to reject a repeated trade type.
    /// </summary>
    public class ServiceTypeItemViewModel : IContractorComboBox
    {
        public int TypeId;
        public string TradeType;

        public int ItemID => TypeId;

        public string ItemValue => TradeType;
    }
}
