/*
 * Adds, renames and deletes the entries behind three contractor lookup lists: qualifications, rate
 * types and trade service types. The ContractorComboBoxType fixed at construction decides which
 * list. Each public method switches on that type and hands off to a private add, update or delete
 * method for the list. That method checks for a duplicate name through the inherited Get...Items
 * readers, then opens its own UnitOfWork, changes one persistent object and commits. Every outcome
 * comes back as a bool: a duplicate, an object still in use, an unmatched type or an exception
 * caught in a try block gives false, and caught exceptions are logged, not rethrown.
 */
using log4net;
using MyData.Components.Contact.Contractor.ViewModel;
using MyData.Components.Contact.Contractor.ViewModel.ComboBoxItems;
using MyData.Components.Contact.XPO.TradeComboBoxItems;
using System;
using System.Linq;
using DevExpress.Xpo;

namespace MyData.Components.Contact.Contractor
{
    /// <summary>
    /// One instance serves one list, because comboBoxType is only set in the constructor; a caller
    /// needing another list creates another instance.
    /// </summary>
    public class ContractorComboBoxService : ContractorService, IContractorComboBoxService
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(ContractorComboBoxService));

        private ContractorComboBoxType comboBoxType;

        public ContractorComboBoxService(ContractorComboBoxType comboBoxType)
        {
            this.comboBoxType = comboBoxType;
        }

        /// <summary>
        /// assetCategory is used only for qualifications, where it scopes the duplicate check and
        /// is stored on the new item; the rate type and trade type branches ignore it. A type that
        /// matches no case falls through to false.
        /// </summary>
        public bool AddComboBoxItem(string newValue, string assetCategory)
        {
            switch (comboBoxType)
            {
                case ContractorComboBoxType.Qualification:
                    return addQualificationItem(newValue, assetCategory);
                case ContractorComboBoxType.RateType:
                    return addRateTypeItem(newValue);
                case ContractorComboBoxType.TradeType:
                    return addServiceTypeItem(newValue);
            }

            return false;
        }

        /// <summary>
        /// A null item returns false before the switch. The item is cast with as to the view model
        /// of this list, so an item of another view model type becomes null; the private method's
        /// member access then throws inside its try block, which is caught, logged and turned into
        /// false.
        /// </summary>
        public bool DeleteComboBoxItem(IContractorComboBox item)
        {
            if (item == null)
            {
                logger.Debug("delete item is null");
                return false;
            }

            switch (comboBoxType)
            {
                case ContractorComboBoxType.Qualification:
                    return deleteQualificationItem(item as QualificationItemViewModel);
                case ContractorComboBoxType.TradeType:
                    return deleteServiceTypeItem(item as ServiceTypeItemViewModel);
                case ContractorComboBoxType.RateType:
                    return deleteRateTypeItem(item as RateTypeItemViewModel);
            }

            return false;
        }

        /// <summary>
        /// Uses the same null check and as-cast dispatch as DeleteComboBoxItem, and the new value
        /// goes through the duplicate check of the chosen list before anything is written.
        /// </summary>
        public bool UpdateComboBoxItem(IContractorComboBox item, string newValue)
        {
            if (item == null)
            {
                logger.Debug("update item is null");
                return false;
            }

            switch (comboBoxType)
            {
                case ContractorComboBoxType.Qualification:
                    return updateQualificationItem(item as QualificationItemViewModel, newValue);
                case ContractorComboBoxType.TradeType:
                    return updateServiceTypeItem(item as ServiceTypeItemViewModel, newValue);
                case ContractorComboBoxType.RateType:
                    return updateRateTypeItem(item as RateTypeItemViewModel, newValue);
            }

            return false;
        }

        /// <summary>
        /// The duplicate check matches name and asset category together. With "First Aid" already
        /// under category "A", adding "First Aid" for "A" returns false, while adding it for "B"
        /// proceeds. The comparison is the ordinal, case-sensitive string ==, so "first aid" is not
        /// a duplicate of "First Aid".
        /// </summary>
        private bool addQualificationItem(string newValue, string assetCategory)
        {
            var items = GetQualificationItems(assetCategory);
            if (items.Any(x => x.QName == newValue && x.AssetCategory == assetCategory))
            {
                return false;
            }

            try
            {
                using (UnitOfWork unit = new UnitOfWork())
                {
                    // The object is created in unit, so item.Session is that same unit of work and
                    // both commit calls below act on it.
                    QualificationItem item = new QualificationItem(unit)
                    {
                        QualificationName = newValue,
                        AssetCategory = assetCategory
                    };

                    item.Session.CommitTransaction();
                    unit.CommitChanges();
                }
            }
            catch (Exception e)
            {
                logger.Error($"Unable to add qualification item. asset category {assetCategory}, new value {newValue}", e);
                return false;
            }

            return true;
        }

        /// <summary>
        /// A qualification that still has linked Qualifications records is not deleted; the method
        /// returns false, and the return inside the using block still disposes the unit. Only when
        /// that collection is empty is the object deleted and committed.
        /// </summary>
        private bool deleteQualificationItem(QualificationItemViewModel item)
        {
            try
            {
                using (UnitOfWork unit = new UnitOfWork())
                {
                    QualificationItem qualification = getQualificationItembyId(item.Qid, unit);

                    if (qualification.Qualifications.Count > 0)
                    {
                        return false;
                    }

                    qualification.Delete();
                    qualification.Session.CommitTransaction();
                    unit.CommitChanges();
                }
            }
            catch (Exception e)
            {
                logger.Error($"unable to delete item id {item?.ItemID}", e);
                return false;
            }

            return true;
        }

        /// <summary>
        /// The duplicate check covers every item in the asset category, including the one being
        /// renamed, so renaming an item to its current name also returns false. The stored object
        /// is loaded by Qid into this unit of work and only its name changes; its asset category
        /// stays as it was.
        /// </summary>
        private bool updateQualificationItem(QualificationItemViewModel item, string newValue)
        {
            try
            {
                using (UnitOfWork unit = new UnitOfWork())
                {
                    var items = GetQualificationItems(item.AssetCategory);
                    if (items.Any(q => q.QName == newValue && q.AssetCategory == item.AssetCategory))
                    {
                        return false;
                    }

                    QualificationItem qualification = getQualificationItembyId(item.Qid, unit);
                    qualification.QualificationName = newValue;

                    qualification.Session.CommitTransaction();
                    unit.CommitChanges();
                }
            }
            catch (Exception e)
            {
                logger.Error($"unable to update item id {item?.ItemID} with new value {newValue}", e);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Rate types are unique by name alone across the whole list, compared case-sensitively; a
        /// match returns false before any unit of work is opened.
        /// </summary>
        private bool addRateTypeItem(string newValue)
        {
            var items = GetRateTypeItems();

            if (items.Any(x => x.RateType == newValue))
            {
                return false;
            }

            try
            {
                using (UnitOfWork unit = new UnitOfWork())
                {
                    RateTypeItem item = new RateTypeItem(unit);
                    item.RateType = newValue;

                    item.Session.CommitTransaction();
                    unit.CommitChanges();
                }
            }
            catch (Exception e)
            {
                logger.Error($"unable to add new rate type {newValue}", e);
                return false;
            }

            return true;
        }

        /// <summary>
        /// A rate type still referenced by ServiceRates is kept and false is returned; only an
        /// unreferenced one is deleted and committed.
        /// </summary>
        private bool deleteRateTypeItem(RateTypeItemViewModel item)
        {
            try
            {
                using (UnitOfWork unit = new UnitOfWork())
                {
                    RateTypeItem rateType = getRateTypeItembyId(item.RId, unit);

                    if (rateType.ServiceRates.Count > 0)
                    {
                        return false;
                    }

                    rateType.Delete();
                    rateType.Session.CommitTransaction();
                    unit.CommitChanges();
                }
            }
            catch (Exception e)
            {
                logger.Error($"unable to delete rate item with id {item?.ItemID}", e);
                return false;
            }

            return true;
        }

        /// <summary>
        /// As with qualifications, the duplicate check includes the item being renamed, so an
        /// unchanged name returns false; the object is loaded by RId and only RateType is
        /// rewritten.
        /// </summary>
        private bool updateRateTypeItem(RateTypeItemViewModel item, string newValue)
        {
            try
            {
                using (UnitOfWork unit = new UnitOfWork())
                {
                    var items = GetRateTypeItems();
                    if (items.Any(q => q.RateType == newValue))
                    {
                        return false;
                    }

                    RateTypeItem rateType = getRateTypeItembyId(item.RId, unit);
                    rateType.RateType = newValue;

                    rateType.Session.CommitTransaction();
                    unit.CommitChanges();
                }
            }
            catch (Exception e)
            {
                logger.Error($"unable to update rate item with id {item?.ItemID} and new value {newValue}", e);
                return false;
            }

            return true;
        }


        /// <summary>
        /// Follows addRateTypeItem for trade service types: unique by the TradeType string,
        /// case-sensitive, then one new TradeServiceTypeItem is committed in its own unit of work.
        /// </summary>
        private bool addServiceTypeItem(string newValue)
        {
            var items = GetServiceTypeItems();

            if (items.Any(x => x.TradeType == newValue))
            {
                return false;
            }

            try
            {
                using (UnitOfWork unit = new UnitOfWork())
                {
                    TradeServiceTypeItem item = new TradeServiceTypeItem(unit);
                    item.TradeServiceType = newValue;

                    item.Session.CommitTransaction();
                    unit.CommitChanges();
                }
            }
            catch (Exception e)
            {
                logger.Error($"unable to add new service type {newValue}", e);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Deletion returns false while the TradeServiceInfo collection of the stored service type
        /// is non-empty; otherwise the object is deleted and committed.
        /// </summary>
        private bool deleteServiceTypeItem(ServiceTypeItemViewModel item)
        {
            try
            {
                using (UnitOfWork unit = new UnitOfWork())
                {
                    TradeServiceTypeItem serviceType = getServiceTypeItembyId(item.TypeId, unit);
                    if (serviceType.TradeServiceInfo.Count > 0)
                    {
                        return false;
                    }

                    serviceType.Delete();
                    serviceType.Session.CommitTransaction();
                    unit.CommitChanges();
                }
            }
            catch (Exception e)
            {
                logger.Error($"unable to delete service type with id {item?.ItemID}", e);
                return false;
            }

            return true;
        }

        /// <summary>
        /// The new name is checked against all service types before the object is loaded by TypeId,
        /// so an unchanged name counts as a duplicate and returns false.
        /// </summary>
        private bool updateServiceTypeItem(ServiceTypeItemViewModel item, string newValue)
        {
            try
            {
                using (UnitOfWork unit = new UnitOfWork())
                {
                    var items = GetServiceTypeItems();
                    if (items.Any(q => q.TradeType == newValue))
                    {
                        return false;
                    }

                    TradeServiceTypeItem serviceType = getServiceTypeItembyId(item.TypeId, unit);
                    serviceType.TradeServiceType = newValue;

                    serviceType.Session.CommitTransaction();
                    unit.CommitChanges();
                }
            }
            catch (Exception e)
            {
                logger.Error($"unable to update service type with id {item?.ItemID} and new value {newValue}", e);
                return false;
            }

            return true;
        }
    }
}
