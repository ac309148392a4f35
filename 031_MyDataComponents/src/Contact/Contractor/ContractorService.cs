/*
 * Maps contractor records between view models and DevExpress XPO persistent objects, and offers
 * create, read, update and delete operations plus lookups of rate, qualification and service type
 * items. Each public operation opens its own UnitOfWork, loads objects with XPCollection queries
 * built from criteria strings, changes them and commits. Failures are logged through log4net and
 * returned as a ContractorError, while a null return means success. Writes reconcile the nested
 * child collections (trade services, and under each one its qualifications, zones and rates)
 * against the incoming model, and reads run back through convertContractorToViewModel and the
 * small item converters.
 */
namespace MyData.Components.Contact.Contractor
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Collections;
    using DevExpress.Data.Filtering;
    using DevExpress.Xpo;
    using MyData.Components.Contact.Contractor.ViewModel;
    using MyData.Components.Contact.XPO;
    using MyData.Components.Contact.XPO.TradeComboBoxItems;
    using log4net;

    /// <summary>
    /// The contractor service.
    /// </summary>
    public class ContractorService : IContractorService
    {
        /// <summary>
        /// The logger.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(typeof(ContractorService));

        /// <summary>
        /// The create contractor.
        /// </summary>
        /// <param name="contractorModel">
        /// The contractor Model.
        /// </param>
        /// <returns>
        /// The contractor error.
        /// </returns>
        /// <exception cref="ArgumentNullException"> Contractor model is empty
        /// </exception>
        public ContractorError CreateContractor(ContractorViewModel contractorModel)
        {
            // The null check sits outside the try block, so the ArgumentNullException reaches the
            // caller instead of being turned into a ContractorError by the catch below.
            if (contractorModel == null)
            {
                throw new ArgumentNullException("contractorModel");
            }

            try
            {
                // Ids of zero or below count as no contact selected. This returns before any
                // database work is done.
                if (contractorModel.ContactId <= 0)
                {
                    return new ContractorError("Contact can not be empty.");
                }

                // validContact loads and converts every contractor in its own unit of work and
                // returns false when one already has this ContactId, so a contact can back at most
                // one contractor created here. The check runs before this method's unit of work is
                // opened.
                if (!this.validContact(contractorModel.ContactId))
                {
                    return new ContractorError("A contractor record with selected contact already exist. Please assign a different contact.");
                }

                using (var uow = new UnitOfWork())
                {
                    // The new Contractor is bound to uow, and everything attached to it below is
                    // written only when uow commits.
                    var contractorXPO = new Contractor(uow);
                    // getContactListById returns null when no ContactList has that uniqueID, in
                    // which case the contractor is stored with a null Contact.
                    var contactList = this.getContactListById(uow, contractorModel.ContactId);

                    contractorXPO.Contact = contactList;
                    contractorXPO.PoliceCheckIssueDate = contractorModel.PoliceCheckIssueDate;
                    contractorXPO.InsuranceExpireDate = contractorModel.InsuranceExpireDate;
                    contractorXPO.PoliceCheckExpireDate = contractorModel.PoliceCheckExpireDate;

                    // save tradeservice info
                    var tradeServiceInfoList = contractorModel.TradeServiceInfoList;
                    // A null list means the contractor is created without trade services.
                    if (tradeServiceInfoList != null)
                    {
                        foreach (var serviceInfoViewModel in tradeServiceInfoList)
                        {
                            // Entries are matched on TradeServiceInfoId. An entry with no match is
                            // converted into a new TradeServiceInfo with all its children, and a
                            // matched one is updated in place.
                            var info = contractorXPO.TradeServiceInfoList.FirstOrDefault(x => x.TradeServiceInfoId == serviceInfoViewModel.TradeServiceInfoId);
                            if (info == null)
                            {
                                contractorXPO.TradeServiceInfoList.Add(this.convertToXPOTradeServiceInfo(serviceInfoViewModel, uow));
                            }
                            else
                            {
                                // Save marks the existing object as changed in the unit of work
                                // before UpdateXPOTradeServiceInfo edits its fields and child
                                // collections.
                                info.Save();
                                this.UpdateXPOTradeServiceInfo(serviceInfoViewModel, info, uow);
                            }
                        }
                    }

                    // commit uow
                    contractorXPO.Session.CommitTransaction();
                    // The uniqueID is read only after CommitChanges, so the caller's model
                    // receives the id of the stored record.
                    uow.CommitChanges();
                    contractorModel.ContractorId = contractorXPO.uniqueID;
                }
            }
            catch (Exception exception)
            {
                logger.Error(exception);
                // Any exception inside the try block ends here. This includes a
                // NullReferenceException from the converters when a nested service type,
                // qualification item or rate type view model is null.
                return new ContractorError("Contractor creation failed. Please consult log for more details.");
            }

            // Null means success, and callers test for a non-null ContractorError.
            return null;
        }

        /// <summary>
        /// The delete contractor.
        /// </summary>
        /// <param name="contractorId">
        /// The contractor id.
        /// </param>
        /// <returns>
        /// The contractor error.
        /// </returns>
        public ContractorError DeleteContractor(int contractorId)
        {
            try
            {
                using (var uow = new UnitOfWork())
                {
                    // The contractor is loaded in the same unit of work that later commits, so the
                    // delete is tracked by it.
                    var contractorXpo = this.getContractorById(contractorId, uow);
                    if (contractorXpo == null)
                    {
                        // Returning inside the using block disposes uow without a commit, so
                        // nothing is written.
                        return new ContractorError(string.Format(
                            "Selected contractor with 'id :{0}' not found.",
                            contractorId));
                    }

                    // The link to the contact is cleared before the object is marked deleted. Both
                    // changes are sent in the commit below.
                    contractorXpo.Contact = null;
                    contractorXpo.Delete();

                    // commit uow
                    contractorXpo.Session.CommitTransaction();
                    uow.CommitChanges();
                }
            }
            catch (Exception exception)
            {
                logger.Error(exception);
                // The id is repeated in the message because the exception details go only to the
                // log.
                return new ContractorError(
                    string.Format(
                        "Contractor 'id :{0}' deletion failed. Please consult log for more details.",
                        contractorId));
            }

            return null;
        }

        /// <summary>
        /// The update contractor.
        /// </summary>
        /// <param name="contractorModel">
        /// The contractor model.
        /// </param>
        /// <returns>
        /// The contractor error.
        /// </returns>
        /// <exception cref="ArgumentNullException"> Contractor model is NULL
        /// </exception>
        public ContractorError UpdateContractor(ContractorViewModel contractorModel)
        {
            if (contractorModel == null)
            {
                throw new ArgumentNullException("contractorModel");
            }

            try
            {
                using (var uow = new UnitOfWork())
                {
                    // The contractor is found by ContractorId alone. The model's ContactId is
                    // never read here, so an update cannot change which contact the contractor
                    // belongs to.
                    var contractorXpo = this.getContractorById(contractorModel.ContractorId, uow);
                    if (contractorXpo == null)
                    {
                        var message = "Selected contractor record not found.";
                        logger.Error(message);
                        return new ContractorError(message);
                    }

                    // Only the three dates are copied from the model. ServiceType and Contact are
                    // left as stored.
                    contractorXpo.InsuranceExpireDate = contractorModel.InsuranceExpireDate;
                    contractorXpo.PoliceCheckIssueDate = contractorModel.PoliceCheckIssueDate;
                    contractorXpo.PoliceCheckExpireDate = contractorModel.PoliceCheckExpireDate;

                    // Trade services are reconciled in two passes: first the stored ones missing
                    // from the model are deleted, then each model entry is added or updated. For
                    // example, with stored ids {1,2,3} and model ids {2,0}, services 1 and 3 are
                    // removed, 2 is updated, and 0 has no match, so a new service is created.
                    var removeTradeServiceList = new List<TradeServiceInfo>();
                    // A non-null list, even an empty one, is taken as the complete desired set.
                    // With an empty array, All is true for every stored service, so all of them
                    // are removed.
                    if (contractorModel.TradeServiceInfoList != null)
                    {
                        // get trade services excluding trade model
                        removeTradeServiceList.AddRange(contractorXpo.TradeServiceInfoList.Where(
                            c => contractorModel.TradeServiceInfoList.All(x => x.TradeServiceInfoId != c.TradeServiceInfoId)));

                        // The matches were copied into a list first, so this loop can remove them
                        // from the association collection without changing the sequence it is
                        // enumerating.
                        foreach (var tradeServiceInfo in removeTradeServiceList)
                        {
                            contractorXpo.TradeServiceInfoList.Remove(tradeServiceInfo);
                            // Each service is taken out of the contractor's collection and then
                            // marked deleted, and both changes are written at commit.
                            tradeServiceInfo.Delete();
                        }

                        // create new trade services or save the existing ones
                        foreach (var serviceInfoViewModel in contractorModel.TradeServiceInfoList)
                        {
                            var info =
                                contractorXpo.TradeServiceInfoList.FirstOrDefault(
                                    x => x.TradeServiceInfoId == serviceInfoViewModel.TradeServiceInfoId);
                            if (info == null)
                            {
                                // An entry with no stored match, such as an id of 0, becomes a new
                                // TradeServiceInfo built with all its qualifications, rates and
                                // zones.
                                contractorXpo.TradeServiceInfoList.Add(this.convertToXPOTradeServiceInfo(serviceInfoViewModel, uow));
                            }
                            else
                            {
                                // Same update pattern as in CreateContractor: Save first, then
                                // copy the fields and reconcile the children.
                                info.Save();
                                this.UpdateXPOTradeServiceInfo(serviceInfoViewModel, info, uow);
                            }
                        }
                    }
                    else if (contractorXpo.TradeServiceInfoList != null)
                    {
                        // remove all trade services
                        removeTradeServiceList = contractorXpo.TradeServiceInfoList.ToList();
                        // A null model list means every stored trade service is removed. The
                        // ToList snapshot lets the loop remove items from the live collection.
                        foreach (var tradeServiceInfo in removeTradeServiceList)
                        {
                            var tradeType = tradeServiceInfo.ServiceType;
                            if (tradeType != null)
                            {
                                // Each service is also taken out of its service type's
                                // TradeServiceInfo collection before it is detached from the
                                // contractor and deleted.
                                tradeType.TradeServiceInfo.Remove(tradeServiceInfo);
                            }

                            contractorXpo.TradeServiceInfoList.Remove(tradeServiceInfo);
                            tradeServiceInfo.Delete();
                        }
                    }

                    // commit uow
                    contractorXpo.Session.CommitTransaction();
                    // Nothing is written until this commit, so an exception anywhere above leaves
                    // the stored contractor unchanged.
                    uow.CommitChanges();
                }
            }
            catch (Exception exception)
            {
                // The message carries only the contractor id, and the exception itself is logged
                // on the next line.
                var message = string.Format(
                    "Edit contractor 'id :{0}' deletion failed. Please consult log for more details.",
                    contractorModel.ContractorId);

                logger.Error(exception);
                return new ContractorError(message);
            }

            return null;
        }

        /// <summary>
        /// The is valid trade type.
        /// </summary>
        /// <param name="tradeServiceModel">
        /// The trade Service Model.
        /// </param>
        /// <param name="contactId">
        /// The contact id.
        /// </param>
        /// <returns>
        /// True if valid.
        /// </returns>
        public bool IsValidTradeService(TradeServiceInfoViewModel tradeServiceModel, int contactId)
        {
            // Returns true only when none of the trade services stored for the contact uses the
            // model's service type id, which stops the same type being added twice. For example,
            // with stored types {3,5}, a model with TypeId 5 gives false and TypeId 4 gives true.
            using (var uow = new UnitOfWork())
            {
                // getTradeServiceInfoByContactId always returns a list, empty when nothing
                // matches, and All on an empty list returns true.
                var tradeList = this.getTradeServiceInfoByContactId(uow, contactId);
                if (tradeList != null && tradeServiceModel != null && tradeServiceModel.ServiceTypeItemViewModel != null)
                {
                    return tradeList.All(tradeServiceInfo => tradeServiceModel.ServiceTypeItemViewModel.TypeId != tradeServiceInfo.ServiceType.uniqueID);
                }
            }

            // Also reached when the model or its ServiceTypeItemViewModel is null: such input is
            // reported as valid.
            return true;
        }

        /// <summary>
        /// The get contractor by id.
        /// </summary>
        /// <param name="contractorId">
        /// The contractor id.
        /// </param>
        /// <returns>
        /// The <see cref="ContractorViewModel"/>.
        /// </returns>
        public ContractorViewModel GetContractorById(int contractorId)
        {
            // Loads the contractor in a fresh unit of work and converts it. Returns null when no
            // contractor has that uniqueID.
            var contractorXpo = this.getContractorById(contractorId, new UnitOfWork());
            if (contractorXpo == null)
            {
                return null;
            }

            return this.convertContractorToViewModel(contractorXpo);
        }

        /// <summary>
        /// The get contractor by contact id.
        /// </summary>
        /// <param name="contactId">
        /// The contact Id.
        /// </param>
        /// <returns>
        /// The <see cref="ContractorViewModel"/>.
        /// </returns>
        public ContractorViewModel GetContractorByContactId(int contactId)
        {
            using (var uow = new UnitOfWork())
            {
                // The criteria compare the Contact reference with the integer parameter, which XPO
                // matches against the key of the referenced contact object.
                var contractorCollection = new XPCollection(
                    uow,
                    typeof(Contractor),
                    CriteriaOperator.Parse("Contact=?", contactId));

                // Only the first match is converted. CreateContractor refuses a second contractor
                // for the same contact.
                if (contractorCollection.Count > 0)
                {
                    var contractorXpo = (Contractor)contractorCollection[0];
                    // Conversion runs inside the using block because it reads the related contact,
                    // trade services, zones, qualifications and rates through the unit of work.
                    return this.convertContractorToViewModel(contractorXpo);
                }
            }

            return null;
        }

        /// <summary>
        /// The Delete contractor by contact id.
        /// </summary>
        /// <param name="contactId">
        /// The contact Id.
        /// </param>
        public void DeleteContractorByContactId(int contactId)
        {
            // The contractor is found by contact here and then reloaded by DeleteContractor in
            // that method's own unit of work.
            var contractorCollection = new XPCollection(new UnitOfWork(), typeof(Contractor), CriteriaOperator.Parse("Contact=?", contactId));
            if (contractorCollection.Count <= 0)
            {
                return;
            }

            var contractor = (Contractor) contractorCollection[0];
            if (contractor != null)
            {
                // The ContractorError returned by DeleteContractor is not used, so a failed
                // deletion shows only in the log.
                this.DeleteContractor(contractor.ContractorID);
            }
        }

        /// <summary>
        /// The get contractor list.
        /// </summary>
        /// <returns>
        /// The contractor model list.
        /// </returns>
        public IEnumerable<ContractorViewModel> GetContractorList()
        {
            using (var uow = new UnitOfWork())
            {
                // Loads every contractor with no filter.
                var xpCollection = new XPCollection(uow, typeof(Contractor));
                // ToList forces every conversion before the using block ends. A deferred Select
                // would read the objects after the unit of work had been disposed.
                return xpCollection.Cast<Contractor>().Select(contractor => this.convertContractorToViewModel(contractor)).ToList();
            }
        }

        /// <summary>
        /// The get associated contact by id.
        /// </summary>
        /// <param name="contactId">
        /// The contact id.
        /// </param>
        /// <returns>
        /// The <see cref="string"/>.
        /// </returns>
        public string GetContactNameById(int contactId)
        {
            // Returns the contact's FullName, or null when no ContactList has that uniqueID.
            var contactListXpo = this.getContactListById(new UnitOfWork(), contactId);
            if (contactListXpo != null)
            {
                return contactListXpo.FullName;
            }

            return null;
        }

        /// <summary>
        /// The get rate type items.
        /// </summary>
        /// <returns>
        /// The rate type item model list
        /// </returns>
        public RateTypeItemViewModel[] GetRateTypeItems()
        {
            // Every rate type item is converted, and the result is an empty array rather than null
            // when none exist.
            var rateTypeViewModelList = new List<RateTypeItemViewModel>();
            using (var uow = new UnitOfWork())
            {
                var rateTypeItemList = new XPCollection(uow, typeof(RateTypeItem));
                foreach (RateTypeItem rateTypeItem in rateTypeItemList)
                {
                    rateTypeViewModelList.Add(this.convertToRateItem(rateTypeItem));
                }
            }

            return rateTypeViewModelList.ToArray();
        }

        /// <summary>
        /// The get qualification items.
        /// </summary>
        /// <param name="assetCategory">
        /// The asset Category.
        /// </param>
        /// <returns>
        /// The qualification item model list.
        /// </returns>
        public QualificationItemViewModel[] GetQualificationItems(string assetCategory)
        {
            var qualItemViewModelList = new List<QualificationItemViewModel>();
            using (var uow = new UnitOfWork())
            {
                // Only qualification items whose AssetCategory equals the given string are
                // returned, converted one by one inside the unit of work.
                var qualificationItemList = new XPCollection(
                    uow,
                    typeof(QualificationItem),
                    CriteriaOperator.Parse("AssetCategory=?", assetCategory));

                foreach (QualificationItem qualificationItem in qualificationItemList)
                {
                    qualItemViewModelList.Add(this.convertToQualificationItem(qualificationItem));
                }
            }

            return qualItemViewModelList.ToArray();
        }

        /// <summary>
        /// The get service type items.
        /// </summary>
        /// <returns>
        /// The trade type item model list.
        /// </returns>
        public ServiceTypeItemViewModel[] GetServiceTypeItems()
        {
            // Lists all trade service type items with no filter, as an array that is empty when
            // none are stored.
            var tradeItemViewModelList = new List<ServiceTypeItemViewModel>();
            using (var uow = new UnitOfWork())
            {
                var tradeItemList = new XPCollection(uow, typeof(TradeServiceTypeItem));
                foreach (TradeServiceTypeItem tradeServiceTypeItem in tradeItemList)
                {
                    tradeItemViewModelList.Add(this.convertToServiceTypeItem(tradeServiceTypeItem));
                }
            }

            return tradeItemViewModelList.ToArray();
        }

        /// <summary>
        /// The update xpo trade service info.
        /// </summary>
        /// <param name="tradeServiceInfoViewModel">
        /// The trade Service Info View Model.
        /// </param>
        /// <param name="tradeServiceInfo">
        /// The trade service info.
        /// </param>
        /// <param name="uow">
        /// The uow.
        /// </param>
        private void UpdateXPOTradeServiceInfo(
            TradeServiceInfoViewModel tradeServiceInfoViewModel,
            TradeServiceInfo tradeServiceInfo,
            UnitOfWork uow)
        {
            // The scalar fields are copied first, and ServiceType is never changed here.
            // Qualifications, zones and rates are then reconciled in the same way: a non-null
            // model list is the desired set, stored children whose id is missing from it are
            // deleted, and each model entry is added or updated; a null model list deletes every
            // stored child.
            tradeServiceInfo.Rating = tradeServiceInfoViewModel.Rating;
            tradeServiceInfo.NoOfApprovedJobs = tradeServiceInfoViewModel.NoOfApprovedJobs;
            tradeServiceInfo.IsApprovedContractor = tradeServiceInfoViewModel.IsApprovedContractor;

            // qualification
            var removeQualificationList = new List<ServiceQualification>();
            if (tradeServiceInfoViewModel.Qualifications != null)
            {
                // Stored qualifications are matched against the model's qualificationId. For
                // example, with stored {10,11} and model {11,0}, qualification 10 is removed, 11
                // is kept and 0 becomes a new qualification.
                removeQualificationList.AddRange(tradeServiceInfo.Qualifications.Where(q => tradeServiceInfoViewModel.Qualifications.All(x => x.qualificationId != q.uniqueID)));

                foreach (var serviceQualification in removeQualificationList)
                {
                    var item = serviceQualification.QualificationItem;
                    if (item != null)
                    {
                        // The qualification is first taken out of its QualificationItem's
                        // collection, so the item no longer lists it, and is then detached from
                        // the trade service and deleted.
                        item.Qualifications.Remove(serviceQualification);
                    }

                    tradeServiceInfo.Qualifications.Remove(serviceQualification);
                    serviceQualification.Delete();
                }
                
                foreach (var serviceQualification in tradeServiceInfoViewModel.Qualifications)
                {
                    var qualification = tradeServiceInfo.Qualifications.FirstOrDefault(x => x.uniqueID == serviceQualification.qualificationId);
                    if (qualification == null)
                    {
                        // A new entry without a QualificationItemViewModel is skipped and nothing
                        // is created for it.
                        if (serviceQualification.QualificationItemViewModel != null)
                        {
                            tradeServiceInfo.Qualifications.Add(this.convertToXPOServiceQualification(serviceQualification, uow));
                        }
                    }
                    else
                    {
                        // Save marks the existing qualification as changed before its item may be
                        // reassigned below.
                        qualification.Save();
                        var oldQualificationItem = qualification.QualificationItem;
                        // When the stored item differs from the model's Qid, the qualification
                        // moves from the old item's collection to the new one. For example, with
                        // old Qid 4 and model Qid 9, it is removed from item 4 and added to item
                        // 9. If item 9 is not found, it is only removed from item 4. A stored
                        // qualification with no item is left unchanged.
                        if (oldQualificationItem != null && oldQualificationItem.uniqueID != serviceQualification.QualificationItemViewModel.Qid)
                        {
                            oldQualificationItem.Qualifications.Remove(qualification);

                            var newQualificationItem = this.getQualificationItembyId(serviceQualification.QualificationItemViewModel.Qid, uow);
                            if (newQualificationItem != null)
                            {
                                newQualificationItem.Qualifications.Add(qualification);
                            }
                        }
                    }
                }
            }
            else if (tradeServiceInfo.Qualifications != null)
            {
                // A null model list removes every qualification. The ToList snapshot lets the loop
                // remove from the live collection.
                removeQualificationList = tradeServiceInfo.Qualifications.ToList();
                foreach (var serviceQualification in removeQualificationList)
                {
                    tradeServiceInfo.Qualifications.Remove(serviceQualification);
                    serviceQualification.Delete();
                }
            }

            // zones
            var removeZoneList = new List<ServiceZone>();
            if (tradeServiceInfoViewModel.ServiceZones != null)
            {
                // Stored zones are matched on the model's ZoneId, and those missing from the model
                // are detached and deleted.
                removeZoneList.AddRange(tradeServiceInfo.ServiceZones.Where(z => tradeServiceInfoViewModel.ServiceZones.All(x => x.ZoneId != z.uniqueID)));
                foreach (var serviceZone in removeZoneList)
                {
                    tradeServiceInfo.ServiceZones.Remove(serviceZone);
                    serviceZone.Delete();
                }

                // create / update zones
                if (tradeServiceInfoViewModel.ServiceZones != null)
                {
                    foreach (var zone in tradeServiceInfoViewModel.ServiceZones)
                    {
                        var exisitngZone = tradeServiceInfo.ServiceZones.FirstOrDefault(z => z.uniqueID == zone.ZoneId);
                        if (exisitngZone == null)
                        {
                            // New zones are created even when unselected. convertToXPOServiceZone
                            // then leaves AvailableZone at its default, and
                            // convertContractorToViewModel skips zones whose AvailableZone is null
                            // or empty.
                            tradeServiceInfo.ServiceZones.Add(this.convertToXPOServiceZone(zone, uow));
                        }
                        else
                        {
                            // An existing zone that the model marks as unselected is deleted, and
                            // a selected one is saved with the model's zone text.
                            if (!zone.IsSelected)
                            {
                                exisitngZone.Delete();
                            }
                            else
                            {
                                exisitngZone.Save();
                                exisitngZone.AvailableZone = zone.ServiceZone;
                            }
                        }
                    }
                }
            }
            else if (tradeServiceInfo.ServiceZones != null)
            {
                // remove all zones
                removeZoneList = tradeServiceInfo.ServiceZones.ToList();
                // A null model list removes every stored zone. The loop runs over a ToList
                // snapshot.
                foreach (var serviceZone in removeZoneList)
                {
                    tradeServiceInfo.ServiceZones.Remove(serviceZone);
                    serviceZone.Delete();
                }
            }

            // rates

            // update if edited

            var removeRateList = new List<ServiceRate>();
            if (tradeServiceInfoViewModel.Rates != null)
            {
                // Stored rates are matched on the model's RateId. Those missing from the model are
                // first taken out of their rate type's ServiceRates collection, then detached and
                // deleted.
                removeRateList.AddRange(tradeServiceInfo.ServiceRates.Where(r => tradeServiceInfoViewModel.Rates.All(x => x.RateId != r.uniqueID)));

                foreach (var serviceRate in removeRateList)
                {
                    var item = serviceRate.ServiceRateType;
                    if (item != null)
                    {
                        item.ServiceRates.Remove(serviceRate);
                    }

                    tradeServiceInfo.ServiceRates.Remove(serviceRate);
                    serviceRate.Delete();
                }

                // create / update rates
                if (tradeServiceInfoViewModel.Rates != null)
                {
                    foreach (var rate in tradeServiceInfoViewModel.Rates)
                    {
                        var exisitingRate = tradeServiceInfo.ServiceRates.FirstOrDefault(r => r.uniqueID == rate.RateId);
                        if (exisitingRate == null)
                        {
                            // A new rate without a RateTypeItemViewModel is skipped.
                            if (rate.RateTypeItemViewModel != null)
                            {
                                tradeServiceInfo.ServiceRates.Add(this.convertToXPOServiceRate(rate, uow));
                            }
                        }
                        else
                        {
                            exisitingRate.Save();
                            // The rate value is always overwritten. The rate type is then moved
                            // the same way as a qualification's item: from the old type's
                            // ServiceRates to the one with the model's RId, or only removed from
                            // the old type when the new one is not found.
                            exisitingRate.Rate = rate.Rate;
                            var oldRateTypeItem = exisitingRate.ServiceRateType;
                            if (oldRateTypeItem != null && oldRateTypeItem.uniqueID != rate.RateTypeItemViewModel.RId)
                            {
                                oldRateTypeItem.ServiceRates.Remove(exisitingRate);

                                var newRateTypeItem = this.getRateTypeItembyId(rate.RateTypeItemViewModel.RId, uow);
                                if (newRateTypeItem != null)
                                {
                                    newRateTypeItem.ServiceRates.Add(exisitingRate);
                                }
                            }
                        }
                    }
                }
            }
            else if (tradeServiceInfo.ServiceRates != null)
            {
                // remove all rates
                removeRateList = tradeServiceInfo.ServiceRates.ToList();
                // A null model list removes every rate. Unlike the branch above, the rates are not
                // taken out of their rate type collections here.
                foreach (var serviceRate in removeRateList)
                {
                    tradeServiceInfo.ServiceRates.Remove(serviceRate);
                    serviceRate.Delete();
                }
            }
        }

        /// <summary>
        /// The valid contact.
        /// </summary>
        /// <param name="contactId">
        /// The contact id.
        /// </param>
        /// <returns>
        /// The valid or not valid.
        /// </returns>
        private bool validContact(int contactId)
        {
            // GetContractorList converts every contractor with all its nested lists, so this check
            // reads the whole contractor table each time. A false result means the contact is
            // already in use.
            var contractors = this.GetContractorList();
            if (contractors != null)
            {
                if (contractors.Any(c => c.ContactId == contactId))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// The convert to Xpo trade service info.
        /// </summary>
        /// <param name="tradeServiceInfoViewModel">
        /// The trade Service Info View Model.
        /// </param>
        /// <param name="uow">
        /// The uow.
        /// </param>
        /// <returns>
        /// The <see cref="TradeServiceInfo"/>.
        /// </returns>
        private TradeServiceInfo convertToXPOTradeServiceInfo(TradeServiceInfoViewModel tradeServiceInfoViewModel, UnitOfWork uow)
        {
            // Builds a new TradeServiceInfo in uow with every nested qualification, rate and zone
            // converted. The nested converters dereference QualificationItemViewModel and
            // RateTypeItemViewModel without checks, so a null one throws here, whereas the update
            // path skips such entries.
            var tradeServiceInfo = new TradeServiceInfo(uow);
            tradeServiceInfo.Rating = tradeServiceInfoViewModel.Rating;
            tradeServiceInfo.NoOfApprovedJobs = tradeServiceInfoViewModel.NoOfApprovedJobs;
            tradeServiceInfo.IsApprovedContractor = tradeServiceInfoViewModel.IsApprovedContractor;

            if (tradeServiceInfoViewModel.Qualifications != null)
            {
                var serviceQualificationList = tradeServiceInfoViewModel.Qualifications.Select(qualification => this.convertToXPOServiceQualification(qualification, uow)).ToList();
                tradeServiceInfo.Qualifications.AddRange(serviceQualificationList);
            }

            if (tradeServiceInfoViewModel.Rates != null)
            {
                var serviceRateList = tradeServiceInfoViewModel.Rates.Select(rate => this.convertToXPOServiceRate(rate, uow)).ToList();
                tradeServiceInfo.ServiceRates.AddRange(serviceRateList);
            }

            if (tradeServiceInfoViewModel.ServiceZones != null)
            {
                var serviceZoneList = tradeServiceInfoViewModel.ServiceZones.Select(zone => this.convertToXPOServiceZone(zone, uow)).ToList();
                tradeServiceInfo.ServiceZones.AddRange(serviceZoneList);
            }

            // ServiceTypeItemViewModel must be non-null. If no type has the given TypeId,
            // ServiceType is set to null.
            var serviceTypeItem = this.getServiceTypeItembyId(tradeServiceInfoViewModel.ServiceTypeItemViewModel.TypeId, uow);
            tradeServiceInfo.ServiceType = serviceTypeItem;
            return tradeServiceInfo;
        }

        /// <summary>
        /// The convert to xpo qualification.
        /// </summary>
        /// <param name="qualificationViewModel">
        /// The qualification view model.
        /// </param>
        /// <param name="uow">
        /// The uow
        /// </param>
        /// <returns>
        /// The <see cref="ServiceQualification"/>.
        /// </returns>
        private ServiceQualification convertToXPOServiceQualification(ServiceQualificationViewModel qualificationViewModel, UnitOfWork uow)
        {
            // The new qualification only links a QualificationItem looked up by Qid, which is null
            // when no item matches.
            var qualificationXpo = new ServiceQualification(uow);
            var qualificationItem = this.getQualificationItembyId(qualificationViewModel.QualificationItemViewModel.Qid, uow);
            qualificationXpo.QualificationItem = qualificationItem;
            return qualificationXpo;
        }

        /// <summary>
        /// The convert to xpo zone.
        /// </summary>
        /// <param name="serviceZoneViewModel">
        /// The service zone view model.
        /// </param>
        /// <param name="uow">
        /// The uow.
        /// </param>
        /// <returns>
        /// The <see cref="ServiceZone"/>.
        /// </returns>
        private ServiceZone convertToXPOServiceZone(ServiceZoneViewModel serviceZoneViewModel, UnitOfWork uow)
        {
            var serviceZone = new ServiceZone(uow);
            // The zone text is set only for a selected zone with non-empty text. Otherwise an
            // empty ServiceZone is still returned and added by the caller.
            if (serviceZoneViewModel.IsSelected && !string.IsNullOrEmpty(serviceZoneViewModel.ServiceZone))
            {
                serviceZone.AvailableZone = serviceZoneViewModel.ServiceZone;
            }

            return serviceZone;
        }

        /// <summary>
        /// The convert to xpo serivce rate.
        /// </summary>
        /// <param name="serviceRateViewModel">
        /// The service rate view model.
        /// </param>
        /// <param name="uow">
        /// The uow.
        /// </param>
        /// <returns>
        /// The <see cref="ServiceRate"/>.
        /// </returns>
        private ServiceRate convertToXPOServiceRate(ServiceRateViewModel serviceRateViewModel, UnitOfWork uow)
        {
            var rate = new ServiceRate(uow);
            rate.Rate = serviceRateViewModel.Rate;

            // The rate type is looked up by RId and is null when not found.
            var rateType = this.getRateTypeItembyId(serviceRateViewModel.RateTypeItemViewModel.RId, uow);
            rate.ServiceRateType = rateType;

            return rate;
        }

        /// <summary>
        /// The convert contractor to view model.
        /// </summary>
        /// <param name="contractor">
        /// The contractor.
        /// </param>
        /// <returns>
        /// The <see cref="ContractorViewModel"/>.
        /// </returns>
        private ContractorViewModel convertContractorToViewModel(Contractor contractor)
        {
            // A null contractor gives null, so callers can pass lookup results straight through.
            if (contractor == null)
            {
                return null;
            }

            var contractorViewModel = new ContractorViewModel();
            // The contact fields are filled only when a contact is linked. Otherwise ContactId
            // keeps the new view model's default.
            if (contractor.Contact != null)
            {
                contractorViewModel.ContactId = contractor.Contact.EntryID;
                contractorViewModel.ContactFullName = contractor.Contact.FullName;
                contractorViewModel.ContactCompanyName = contractor.Contact.companyName;
            }

            contractorViewModel.ContractorId = contractor.uniqueID;
            // Each date is copied only when the stored value is not null, so otherwise the view
            // model keeps its initial value.
            if (contractor.PoliceCheckIssueDate != null)
            {
                contractorViewModel.PoliceCheckIssueDate = contractor.PoliceCheckIssueDate;
            }

            if (contractor.PoliceCheckExpireDate != null)
            {
                contractorViewModel.PoliceCheckExpireDate = contractor.PoliceCheckExpireDate;
            }

            if (contractor.InsuranceExpireDate != null)
            {
                contractorViewModel.InsuranceExpireDate = contractor.InsuranceExpireDate;
            }

            var tradeServiceList = contractor.TradeServiceInfoList;
            var tradeServiceModelList = new List<TradeServiceInfoViewModel>();
            // Each stored trade service becomes its own view model, carrying the contact's full
            // name and the contractor id.
            if (tradeServiceList != null && tradeServiceList.Any())
            {
                foreach (var tradeService in tradeServiceList)
                {
                    var tradeServiceViewModel = new TradeServiceInfoViewModel();
                    if (contractor.Contact != null)
                    {
                        tradeServiceViewModel.ContactFullName = contractor.Contact.FullName;
                    }

                    tradeServiceViewModel.TradeServiceInfoId = tradeService.TradeServiceInfoId;
                    tradeServiceViewModel.ServiceTypeItemViewModel =
                        this.convertToServiceTypeItem(tradeService.ServiceType);
                    tradeServiceViewModel.IsApprovedContractor = tradeService.IsApprovedContractor;
                    tradeServiceViewModel.NoOfApprovedJobs = tradeService.NoOfApprovedJobs;
                    tradeServiceViewModel.Rating = tradeService.Rating;
                    tradeServiceViewModel.ContractorId = contractor.uniqueID;

                    // service zones
                    var serviceZones = tradeService.ServiceZones;
                    var serviceZoneList = new List<ServiceZoneViewModel>();
                    foreach (var serviceZone in serviceZones)
                    {
                        // Zones with empty text are dropped, and every zone returned is marked
                        // IsSelected, so only selected zones go back to the caller.
                        if (!string.IsNullOrEmpty(serviceZone.AvailableZone))
                        {
                            var zone = new ServiceZoneViewModel();
                            zone.ZoneId = serviceZone.uniqueID;
                            zone.ServiceZone = serviceZone.AvailableZone;
                            zone.IsSelected = true;
                            serviceZoneList.Add(zone);
                        }
                    }

                    // qualifications
                    var qualifications = tradeService.Qualifications;
                    var qualificationList = new List<ServiceQualificationViewModel>();
                    foreach (var qualification in qualifications)
                    {
                        var serviceQualificationViewModel = new ServiceQualificationViewModel();
                        serviceQualificationViewModel.qualificationId = qualification.uniqueID;
                        serviceQualificationViewModel.QualificationItemViewModel =
                            this.convertToQualificationItem(qualification.QualificationItem);
                        qualificationList.Add(serviceQualificationViewModel);
                    }

                    // rates
                    var rates = tradeService.ServiceRates;
                    var rateViewModelList = new List<ServiceRateViewModel>();
                    foreach (var rate in rates)
                    {
                        var rateViewModel = new ServiceRateViewModel();
                        rateViewModel.RateId = rate.uniqueID;
                        // convertToRateItem returns null for a rate with no rate type, so
                        // RateTypeItemViewModel can be null here.
                        rateViewModel.RateTypeItemViewModel = this.convertToRateItem(rate.ServiceRateType);
                        rateViewModel.Rate = rate.Rate;
                        rateViewModelList.Add(rateViewModel);
                    }

                    // The zone, qualification and rate arrays are assigned only when they are
                    // non-empty, so empty lists leave those properties at their initial values.
                    if (serviceZoneList.Any())
                    {
                        tradeServiceViewModel.ServiceZones = serviceZoneList.ToArray();
                    }

                    if (qualificationList.Any())
                    {
                        tradeServiceViewModel.Qualifications = qualificationList.ToArray();
                    }

                    if (rateViewModelList.Any())
                    {
                        tradeServiceViewModel.Rates = rateViewModelList.ToArray();
                    }

                    tradeServiceModelList.Add(tradeServiceViewModel);
                }
            }

            // TradeServiceInfoList is assigned only when at least one trade service exists.
            if (tradeServiceModelList.Any())
            {
                contractorViewModel.TradeServiceInfoList = tradeServiceModelList.ToArray();
            }

            return contractorViewModel;
        }

        /// <summary>
        /// The convert to service type item.
        /// </summary>
        /// <param name="tradeTypeXpo">
        /// The trade Type Xpo.
        /// </param>
        /// <returns>
        /// The Trade Type Item Model.
        /// </returns>
        private ServiceTypeItemViewModel convertToServiceTypeItem(TradeServiceTypeItem tradeTypeXpo)
        {
            // Null maps to null, so a trade service with no ServiceType gives a null
            // ServiceTypeItemViewModel.
            if (tradeTypeXpo == null)
            {
                return null;
            }

            var tradeModel = new ServiceTypeItemViewModel();
            tradeModel.TypeId = tradeTypeXpo.uniqueID;
            tradeModel.TradeType = tradeTypeXpo.TradeServiceType;
            return tradeModel;
        }

        /// <summary>
        /// The convert to qualification item.
        /// </summary>
        /// <param name="qItemXpo">
        /// The q item Xpo.
        /// </param>
        /// <returns>
        /// The qualification item Model.
        /// </returns>
        private QualificationItemViewModel convertToQualificationItem(QualificationItem qItemXpo)
        {
            // Null maps to null. Otherwise the id, name and asset category are copied.
            if (qItemXpo == null)
            {
                return null;
            }

            var qualificationItemModel = new QualificationItemViewModel();
            qualificationItemModel.Qid = qItemXpo.uniqueID;
            qualificationItemModel.QName = qItemXpo.QualificationName;
            qualificationItemModel.AssetCategory = qItemXpo.AssetCategory;
            return qualificationItemModel;
        }

        /// <summary>
        /// The convert to rate item.
        /// </summary>
        /// <param name="rateItemXpo">
        /// The rate item Xpo.
        /// </param>
        /// <returns>
        /// The rateItem.
        /// </returns>
        private RateTypeItemViewModel convertToRateItem(RateTypeItem rateItemXpo)
        {
            // Null maps to null. Otherwise the id and rate type text are copied.
            if (rateItemXpo == null)
            {
                return null;
            }

            var rateItemModel = new RateTypeItemViewModel();
            rateItemModel.RId = rateItemXpo.uniqueID;
            rateItemModel.RateType = rateItemXpo.RateType;
            return rateItemModel;
        }

        /// <summary>
        /// The get rate type item by id.
        /// </summary>
        /// <param name="id">
        /// The id.
        /// </param>
        /// <param name="uow">
        /// The uow.
        /// </param>
        /// <returns>
        /// The <see cref="RateTypeItem"/>.
        /// </returns>
        protected RateTypeItem getRateTypeItembyId(int id, UnitOfWork uow)
        {
            // Queries by uniqueID and returns the first match, or null when none matches.
            var xpCollection = new XPCollection(uow, typeof(RateTypeItem), CriteriaOperator.Parse("uniqueID=?", id));
            if (xpCollection.Count > 0)
            {
                return (RateTypeItem)xpCollection[0];
            }

            return null;
        }

        /// <summary>
        /// The get service type item by id.
        /// </summary>
        /// <param name="id">
        /// The id.
        /// </param>
        /// <param name="uow">
        /// The uow.
        /// </param>
        /// <returns>
        /// The <see cref="TradeServiceTypeItem"/>.
        /// </returns>
        protected TradeServiceTypeItem getServiceTypeItembyId(int id, UnitOfWork uow)
        {
            // Queries by uniqueID and returns the first match, or null when none matches.
            // convertToXPOTradeServiceInfo stores this null result as the ServiceType.
            var xpCollection = new XPCollection(uow, typeof(TradeServiceTypeItem), CriteriaOperator.Parse("uniqueID=?", id));
            if (xpCollection.Count > 0)
            {
                return (TradeServiceTypeItem)xpCollection[0];
            }

            return null;
        }

        /// <summary>
        /// The get qualification item by id.
        /// </summary>
        /// <param name="id">
        /// The id.
        /// </param>
        /// <param name="uow">
        /// The uow.
        /// </param>
        /// <returns>
        /// The <see cref="QualificationItem"/>.
        /// </returns>
        protected QualificationItem getQualificationItembyId(int id, UnitOfWork uow)
        {
            // Queries by uniqueID and returns the first match or null. It is used both for new
            // qualifications and for moving existing ones to another item.
            var xpCollection = new XPCollection(uow, typeof(QualificationItem), CriteriaOperator.Parse("uniqueID=?", id));
            if (xpCollection.Count > 0)
            {
                return (QualificationItem)xpCollection[0];
            }

            return null;
        }

        /// <summary>
        /// The get contractor by id.
        /// </summary>
        /// <param name="contractorId">
        /// The contractor id.
        /// </param>
        /// <param name="uow">
        /// The uow.
        /// </param>
        /// <returns>
        /// The <see cref="Contractor"/>.
        /// </returns>
        private Contractor getContractorById(int contractorId, UnitOfWork uow)
        {
            // Queries by uniqueID within the caller's unit of work, so the returned object can be
            // changed and committed through it.
            var xpCollection = new XPCollection(uow, typeof(Contractor), CriteriaOperator.Parse("uniqueID=?", contractorId));
            if (xpCollection.Count > 0)
            {
                return (Contractor)xpCollection[0];
            }

            return null;
        }

        /// <summary>
        /// The get contact by id.
        /// </summary>
        /// <param name="uow">
        /// The uow.
        /// </param>
        /// <param name="contactId">
        /// The contact id.
        /// </param>
        /// <returns>
        /// The <see cref="ContactList"/>.
        /// </returns>
        private ContactList getContactListById(UnitOfWork uow, int contactId)
        {
            // Queries ContactList by uniqueID and returns the first match, or null when there is
            // none.
            var xpCollection = new XPCollection(uow, typeof(ContactList), CriteriaOperator.Parse("uniqueID=?", contactId));
            if (xpCollection.Count > 0)
            {
                return (ContactList)xpCollection[0];
            }

            return null;
        }

        /// <summary>
        /// The get trade service info by contact id.
        /// </summary>
        /// <param name="uow">
        /// The uow.
        /// </param>
        /// <param name="contactId">
        /// The contact id.
        /// </param>
        /// <returns>
        /// The <see cref="TradeServiceInfo"/> list.
        /// </returns>
        private IEnumerable<TradeServiceInfo> getTradeServiceInfoByContactId(UnitOfWork uow, int contactId)
        {
            // Always returns a list, empty when no TradeServiceInfo has a matching ContactId, so
            // callers never receive null.
            var xpoCollection = new List<TradeServiceInfo>();
            var xpCollection = new XPCollection(uow, typeof(TradeServiceInfo), CriteriaOperator.Parse("ContactId=?", contactId));
            if (xpCollection.Count > 0)
            {
                xpoCollection.AddRange(xpCollection.Cast<TradeServiceInfo>());
            }

            return xpoCollection;
        }
    }
}
