/*
 * Defines a persistent record for one trade service offered by a Contractor, with a service type,
 * a rating, an approval flag and a job count. It sits in the middle of the contractor tree. A
 * Contractor owns it through an aggregated association, and it owns its qualifications, rates and
 * zones the same way, so deleting it removes those too. ContactId walks up through the contractor
 * to the contact without storing anything.
 */
using DevExpress.Xpo;
using MyData.Components;
using MyData.Components.Contact.XPO;
using MyData.Components.Contact.XPO.TradeComboBoxItems;

namespace MyData.Components.Contact.XPO
{
    public class TradeServiceInfo : MyContactBaseObject
    {
        #region Defaults
        [NonPersistent]
        public int TradeServiceInfoId
        {
            get { return uniqueID; }
        }

        #endregion
        #region Fields
        /// <summary>
        /// Plain int and bool fields default to 0 and false; no range is enforced on the rating or
        /// the job count.
        /// </summary>
        private int _rating;
        private bool _isApprovedContractor;
        private int _noOfApprovedJob;
        #endregion

        #region Constructors
        public TradeServiceInfo(UnitOfWork unitOfWork)
            : base(unitOfWork)
        { }
        #endregion

        #region Properties
        /// <summary>
        /// Setting this field attaches the entry to a contractor; it is the single end of the
        /// Contractor.TradeServiceInfoList association.
        /// </summary>
        [Association("ContractorTradeServiceInfo", typeof(Contractor), UseAssociationNameAsIntermediateTableName = true)]
        public Contractor Contractor;

        [Association("TradeServiceTypeItems", typeof(TradeServiceTypeItem), UseAssociationNameAsIntermediateTableName = true)]
        public TradeServiceTypeItem ServiceType;

        public int Rating
        {
            get { return _rating; }
            set { SetPropertyValue("Rating", ref _rating, value); }
        }

        [DisplayName("Is Approved Contractor")]
        public bool IsApprovedContractor
        {
            get { return _isApprovedContractor; }
            set { SetPropertyValue("IsApprovedContractor", ref _isApprovedContractor, value); }
        }


        [DisplayName("Number of Approved Jobs")]
        public int NoOfApprovedJobs
        {
            get { return _noOfApprovedJob; }
            // Notified under this property's own name.
            set { SetPropertyValue("NoOfApprovedJobs", ref _noOfApprovedJob, value); }
        }

        /// <summary>
        /// Returns the contact's uniqueID only when both links are set. With no Contractor, or with
        /// a Contractor whose Contact is null, it returns null instead of throwing.
        /// </summary>
        [NonPersistent]
        public int? ContactId
        {
            get { 
                if(this.Contractor != null && this.Contractor.Contact != null)
                {
                    return this.Contractor.Contact.uniqueID; }
                    return null;
            }
        }


        [Association("TradeServiceQualifications", typeof(ServiceQualification), UseAssociationNameAsIntermediateTableName = true), Aggregated]
        public XPCollection<ServiceQualification> Qualifications
        {
            get { return GetCollection<ServiceQualification>("Qualifications"); }
        }

        [Association("TradeServiceRates", typeof(ServiceRate), UseAssociationNameAsIntermediateTableName = true), Aggregated]
        public XPCollection<ServiceRate> ServiceRates
        {
            get { return GetCollection<ServiceRate>("ServiceRates"); }
        }

        [Association("TradeServiceZones", typeof(ServiceZone), UseAssociationNameAsIntermediateTableName = true), Aggregated]
        public XPCollection<ServiceZone> ServiceZones
        {
            get { return GetCollection<ServiceZone>("ServiceZones"); }
            
        }

        #endregion
    }
}
