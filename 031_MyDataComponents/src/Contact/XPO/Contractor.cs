/*
 * Defines a persistent contractor record. It links one ContactList entry to insurance and
 * police-check dates and owns a list of TradeServiceInfo entries, each of which in turn owns
 * qualifications, rates and zones.
 */
using System;
using DevExpress.Xpo;

namespace MyData.Components.Contact.XPO
{
    /// <summary>
    /// A Class for Contact Industry Contractors
    /// </summary>
    public class Contractor : MyContactBaseObject
    {
        #region Defaults
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }


        /// <summary>
        /// A non-persistent alias for the base class's uniqueID.
        /// </summary>
        [NonPersistent]
        public int ContractorID
        {
            get { return uniqueID; }
        }

        #endregion

        #region Fileds
        /// <summary>
        /// All three dates are nullable, so a missing date is stored as null. Nothing here checks
        /// that an expiry date falls after its issue date.
        /// </summary>
        private DateTime? _insuranceExpireDate;
        private DateTime? _policeCheckIssueDate;
        private DateTime? _policeCheckExpireDate;
        
        private ContactList _contact;

        #endregion

        #region Constructors
        public Contractor(UnitOfWork unitOfWork): base(unitOfWork)
        {
        }

        #endregion

        #region Properties


        [DisplayName("insurance Expire Date")]
        public DateTime? InsuranceExpireDate
        {
            get { return _insuranceExpireDate; }
            set { SetPropertyValue("InsuranceExpireDate", ref _insuranceExpireDate, value); }
        }

        [DisplayName("police Check Issue Date")]
        public DateTime? PoliceCheckIssueDate
        {
            get { return _policeCheckIssueDate; }
            set { SetPropertyValue("PoliceCheckIssueDate", ref _policeCheckIssueDate, value); }
        }

        [DisplayName("police Check Expire Date")]
        public DateTime? PoliceCheckExpireDate
        {
            get { return _policeCheckExpireDate; }
            set { SetPropertyValue("PoliceCheckExpireDate", ref _policeCheckExpireDate, value); }
        }


        /// <summary>
        /// Pairs by association name with the Contractor field in TradeServiceInfo. Aggregated
        /// makes the listed entries part of this contractor, so deleting the contractor also
        /// deletes them. The string given to GetCollection must match this property's name.
        /// </summary>
        [Association("ContractorTradeServiceInfo", typeof(TradeServiceInfo), UseAssociationNameAsIntermediateTableName = true), Aggregated]
        public XPCollection<TradeServiceInfo> TradeServiceInfoList
        {
            get { return GetCollection<TradeServiceInfo>("TradeServiceInfoList"); }
        }

        /// <summary>
        /// A plain reference with no association attribute. XPO stores it as a key column, and the
        /// ContactList object keeps no collection of its contractors.
        /// </summary>
        public ContactList Contact
        {
            get { return _contact; }
            set { SetPropertyValue("Contact", ref _contact, value); }
        }
        #endregion
    }
}
