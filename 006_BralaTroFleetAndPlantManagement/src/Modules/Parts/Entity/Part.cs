/*
 * Defines two XPO persistent classes. FleetPart records a part entry under a parent id with a
 * changeover note, unlimited-length comments, an optional quantity, five PM flags and a reference
 * to a PartItem. PartItem holds a part's type, name, supplier, codes, rate and unit. Every setter
 * goes through SetPropertyValue with the property's name so XPO sees the change, and both classes
 * must be constructed with the UnitOfWork they belong to.
 */
using DevExpress.Xpo;
using Cysalix.Data.Database.XPO.Entity;
namespace MyData.FleetAndPlantManagement.Modules.Parts.Entity
{
    /// <summary>
    /// FleetPart points to a PartItem, but PartItem has no member pointing back, so the link can
    /// only be followed from FleetPart.
    /// </summary>
    public class FleetPart : ObjectBase
    {
        /// <summary>
        /// The parent is held as a plain id number rather than an object reference; ParentName is
        /// stored alongside it and this class does nothing to keep the two in step.
        /// </summary>
        private int parentID;

        private string parentName;
        public int ParentID
        {
            get
            {
                return parentID;
            }
            set
            {
                // The string literal must match the property name, because it is the name reported
                // in the change notification; renaming the property without the literal breaks
                // that.
                SetPropertyValue<int>("ParentID", ref parentID, value);
            }
        }

        public string ParentName
        {
            get
            {
                return parentName;
            }
            set
            {
                SetPropertyValue<string>("ParentName", ref parentName, value);
            }
        }

        private string changeover;

        public string Changeover
        {
            get
            {
                return changeover;
            }
            set
            {
                SetPropertyValue<string>("Changeover", ref changeover, value);
            }
        }

        private string comments;

        /// <summary>
        /// Because PartItem is a persistent class, XPO stores this reference as a key pointing to
        /// the PartItem record.
        /// </summary>
        private PartItem partItem;

        /// <summary>
        /// Goes through SetPropertyValue, so assigning it raises the change notification XPO needs.
        /// </summary>
        public PartItem PartItem
        {
            get
            {
                return partItem;
            }
            set
            {
                SetPropertyValue<PartItem>("PartItem", ref partItem, value);
            }
        }

        /// <summary>
        /// Unlimited size maps Comments to an unbounded text column instead of XPO's default string
        /// length of 100.
        /// </summary>
        [Size(SizeAttribute.Unlimited)]
        public string Comments
        {
            get
            {
                return comments;
            }
            set
            {
                SetPropertyValue<string>("Comments", ref comments, value);
            }
        }


        /// <summary>
        /// Nullable, so an unknown quantity stays null instead of becoming 0.
        /// </summary>
        private int? quantity;

        public int? Quantity
        {
            get
            {
                return quantity;
            }
            set
            {
                SetPropertyValue<int?>("Quantity", ref quantity, value);
            }
        }

        /// <summary>
        /// The five PM flags are independent booleans that default to false; any combination may be
        /// set.
        /// </summary>
        private bool pmA;

        public bool PMA
        {
            get
            {
                return pmA;
            }
            set
            {
                SetPropertyValue<bool>("PMA", ref pmA, value);
            }
        }

        private bool pmB;

        public bool PMB
        {
            get
            {
                return pmB;
            }
            set
            {
                SetPropertyValue<bool>("PMB", ref pmB, value);
            }
        }

        private bool pmC;

        public bool PMC
        {
            get
            {
                return pmC;
            }
            set
            {
                SetPropertyValue<bool>("PMC", ref pmC, value);
            }
        }

        private bool pmD;

        public bool PMD
        {
            get
            {
                return pmD;
            }
            set
            {
                SetPropertyValue<bool>("PMD", ref pmD, value);
            }
        }

        private bool pmE;

        public bool PME
        {
            get
            {
                return pmE;
            }
            set
            {
                SetPropertyValue<bool>("PME", ref pmE, value);
            }
        }

        /// <summary>
        /// The object joins the given unit of work and is saved only when that unit of work
        /// commits.
        /// </summary>
        public FleetPart(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }
    }

    public class PartItem : ObjectBase
    {
        private string type;

        public string Type
        {
            get
            {
                return type;
            }
            set
            {
                SetPropertyValue<string>("Type", ref type, value);
            }
        }

        private string name;

        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                SetPropertyValue<string>("Name", ref name, value);
            }
        }

        private string supplier;

        public string Supplier
        {
            get
            {
                return supplier;
            }
            set
            {
                SetPropertyValue<string>("Supplier", ref supplier, value);
            }
        }

        private string code;

        public string Code
        {
            get
            {
                return code;
            }
            set
            {
                SetPropertyValue<string>("Code", ref code, value);
            }
        }

        /// <summary>
        /// Nullable, so a part with no rate stores null rather than 0.
        /// </summary>
        private double? rate;

        public double? Rate
        {
            get
            {
                return rate;
            }
            set
            {
                SetPropertyValue<double?>("Rate", ref rate, value);
            }
        }

        private string unit;

        public string Unit
        {
            get
            {
                return unit;
            }
            set
            {
                SetPropertyValue<string>("Unit", ref unit, value);
            }
        }

        private string financeCode;

        public string FinanceCode
        {
            get
            {
                return financeCode;
            }
            set
            {
                SetPropertyValue<string>("FinanceCode", ref financeCode, value);
            }
        }

        private string stockCode;

        /// <summary>
        /// Gives the property the caption "Stock Code" where display names are read; the member
        /// name itself stays StockCode.
        /// </summary>
        [DisplayName("Stock Code")]
        public string StockCode
        {
            get
            {
                return stockCode;
            }
            set
            {
                SetPropertyValue<string>("StockCode", ref stockCode, value);
            }
        }
       
        /// <summary>
        /// As with FleetPart, the item belongs to the given unit of work and is persisted when it
        /// commits.
        /// </summary>
        public PartItem(UnitOfWork unitOfWork) : base(unitOfWork)
        {
        }
    }
}
