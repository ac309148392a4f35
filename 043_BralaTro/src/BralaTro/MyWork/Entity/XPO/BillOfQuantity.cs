/*
 * Persistent bill of quantity record whose total cost is derived from its item entries. Scalar
 * properties go through SetPropertyValue so the unit of work tracks their changes, and
 * BillOfQuantityItemEntries is the collection end of the BOQBOQItemsEntries association whose
 * other end is BillOfQuantityItemEntry.BillOfQuantity. TotalCost comes from a persistent alias
 * that sums each entry's own TotalCost alias and scales it by LocationWeight. ContactName resolves
 * QuantitySurveyor through the contact locator and, as a side effect, fills ContactNumber, so
 * ContactName has to be read before ContactNumber holds anything useful.
 */
using System;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using Cysalix.Data.Entity.Validation;

namespace MyData.MyWork.Entity.XPO
{
    /// <summary>
    /// Summary: This class represents a BillOfQuantity object. The object contains the capital costs of a process of work.
    ///    <para />
    /// Responsibilities: Holds the information that pertains to the cost break down of a certain type of work process.
    /// </summary>
    public partial class BillOfQuantity : MyWorkBaseObject
    {
        private string referenceNumber;
        private DateTime generateDateTime;
        private string description;
        private int? quantitySurveyor;
        private double? locationWeight;
        private BillOfQuantityType boqType;

        /// <summary>
        /// Not persisted and written only by the ContactName getter. It holds the business phone of
        /// the contact found on the last read of ContactName, or null when the lookup found
        /// nothing. A read made while QuantitySurveyor has no value leaves it unchanged.
        /// </summary>
        [NonPersistent]
        [DisplayName("Contact Number")]
        public string ContactNumber;
        private WorkItem workItem;


        public BillOfQuantity(UnitOfWork unitOfWork) : base(unitOfWork) { }


        /// <summary>
        /// Override to perform processing after a new instance has been created.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();

            // New records start with a weight of 1.0, so TotalCost equals the plain sum of the
            // entries until another weight is set. The field is assigned directly, so this default
            // raises no property-change notification.
            locationWeight = 1.0;
        }

        [DisplayName("Reference Number")]
        public string ReferenceNumber
        {
            get
            {
                return referenceNumber;
            }
            set
            {
                SetPropertyValue("ReferenceNumber", ref referenceNumber, value);
            }
        }
        [DisplayName("Generate Date Time")]
        public DateTime GenerateDateTime
        {
            get
            {
                return generateDateTime;
            }
            set
            {
                SetPropertyValue("GenerateDateTime", ref generateDateTime, value);
            }
        }
        [Size(SizeAttribute.Unlimited)]
        public string Description
        {
            get
            {
                return description;
            }
            set
            {
                SetPropertyValue("Description", ref description, value);
            }
        }
        /// <summary>
        /// Stores the contact id used by ContactName, shown to users as Contact ID.
        /// </summary>
        [DisplayName("Contact ID")]
        public int? QuantitySurveyor
        {
            get
            {
                return quantitySurveyor;
            }
            set
            {
                SetPropertyValue("QuantitySurveyor", ref quantitySurveyor, value);
            }
        }

        [DisplayName("Work Item")]
        public WorkItem WorkItem
        {
            get { return workItem; }
            set 
            { 
               SetPropertyValue("WorkItem", ref workItem, value);
            }
        }

        [DisplayName("Contact Name")]
        [NonPersistent]
        public string ContactName
        {
            get
            {
                if(!QuantitySurveyor.HasValue)
                    return null;
                // The surveyor id is looked up by its string form, so an id of 42 is searched as
                // "42". A match supplies both the returned full name and the ContactNumber value.
                Components.Contact.IContactRecord qsContact = Components.Contact.MyDataContactLocator.Instance.FindRecordById(QuantitySurveyor.ToString());
                if(qsContact != null)
                {
                    ContactNumber = qsContact.BusinessPhone;
                return qsContact.FullName;
                }
                else
                {
                    ContactNumber = null ;
                    return null;
                }
            }
        }

        [DisplayName("Location Weight")]
        public double? LocationWeight
        {
            get
            {
                return locationWeight;
            }
            set
            {
                SetPropertyValue("LocationWeight", ref locationWeight, value);
            }
        }
        [DisplayName("Bill Of Quantity Type")]
        public BillOfQuantityType BoqType
        {
            get
            {
                return boqType;
            }
            set
            {
                SetPropertyValue("BoqType", ref boqType, value);
            }
        }
        /// <summary>
        /// Aggregated, so the entries are owned by this bill and are deleted with it. The
        /// association name must stay identical to the one on
        /// BillOfQuantityItemEntry.BillOfQuantity so that XPO pairs the two ends.
        /// </summary>
        [Association("BOQBOQItemsEntries", typeof(BillOfQuantityItemEntry)), Aggregated]
        public XPCollection<BillOfQuantityItemEntry> BillOfQuantityItemEntries
        {
            get
            {
                return GetCollection<BillOfQuantityItemEntry>("BillOfQuantityItemEntries");
            }
        }

        
        [DisplayName("Total Cost")]
        [PersistentAlias("iif(BillOfQuantityItemEntries.Sum(TotalCost) is not null, BillOfQuantityItemEntries.Sum(TotalCost)*LocationWeight, 0)")]
        public double TotalCost
        {
            get
            {
                return Convert.ToDouble(EvaluateAlias("TotalCost"));
            }
        }
    }
}
