using System;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using Cysalix.Data.Entity.Validation;

namespace MyData.MyWork.Entity.XPO
{
    /// <summary>
    /// Summary: This class represents a BillOfQuantityItemEntry object. This object contains the cost break down per item of work.  
    ///    <para />
    /// Responsibilities: Holds the information that pertains to the cost break down per item of work.  This item of work is defined with type of work and sub type of work from the work procedure.    
    /// </summary>
    public partial class BillOfQuantityItemEntry : MyWorkBaseObject
    {
        private string type;
        private string description;
        private double? unitRate;
        private double? quantity;
        private string measurementUnit;
        private BOQFinancialItem boqFinancialItem;
        private DateTime entryDate;
        
        /// <summary>
        /// Back reference for the BOQBOQItemsEntries association; setting it adds the entry to that
        /// bill's BillOfQuantityItemEntries collection.
        /// </summary>
        [Association("BOQBOQItemsEntries", typeof(BillOfQuantity))]
        public BillOfQuantity BillOfQuantity;


        public BillOfQuantityItemEntry(UnitOfWork unitOfWork) : base(unitOfWork) { }


        /// <summary>
        /// Override to perform processing after a new instance has been created.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();

        }
        
        /// <summary>
        /// The catalogue item this entry came from; the entry keeps its own copy of type, rate and
        /// unit, so later changes to the catalogue item do not reprice it.
        /// </summary>
        [DisplayName("Bill Of Quantity Item")]
        public BOQFinancialItem BOQFinancialItem
        {
            get { return boqFinancialItem; }
            set 
            { 
               SetPropertyValue("BOQFinancialItem", ref boqFinancialItem, value);
            }
        }

        [DisplayName("Item Type")]
        public string Type
        {
            get
            {
                return type;
            }
            set
            {
                SetPropertyValue("Type", ref type, value);
            }
        }
        [DisplayName("Item Description")]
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
        [DisplayName("Entry Date")]
        public DateTime EntryDate
        {
            get { return entryDate; }
            set { 
                SetPropertyValue("EntryDate", ref entryDate, value);
            }
        }
        /// <summary>
        /// Nullable, unlike the catalogue rate, so an entry may be saved before it is priced;
        /// TotalCost then counts it as 0.
        /// </summary>
        [DisplayName("Unit Rate")]
        public double? UnitRate
        {
            get
            {
                return unitRate;
            }
            set
            {
                SetPropertyValue("UnitRate", ref unitRate, value);
            }
        }

        [DisplayName("Item Quantity")]
        public double? Quantity
        {
            get
            {
                return quantity;
            }
            set
            {
                SetPropertyValue("Quantity", ref quantity, value);
            }
        }

        [DisplayName("Measurement Unit")]
        public string MeasurementUnit
        {
            get
            {
                return measurementUnit;
            }
            set
            {
                SetPropertyValue("MeasurementUnit", ref measurementUnit, value);
            }
        }

        /// <summary>
        /// Rate times quantity, or 0 when either is null; a rate of 12.5 for 4 units gives 50. The
        /// bill's TotalCost sums this alias.
        /// </summary>
        [DisplayName("Total Cost")]
        [PersistentAlias("iif(UnitRate*Quantity is not null, UnitRate*Quantity, 0)")]
        public double TotalCost
        {
            get
            {
                return Convert.ToDouble(EvaluateAlias("TotalCost"));
            }
        }
    }
}
