using System;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using Cysalix.Data.Entity.Validation;

namespace MyData.MyWork.Entity.XPO
{
    /// <summary>
    /// Summary: This class represents a BOQ (Bill Of Quantity) default financial item. The BOQ default financial item is a basic costing model that is use to represent a cost to be estimate for an item of work.
    ///    <para />
    /// Responsibilities: Hold's the information that represents a cost to be estimated for an item of work.
    /// </summary>
    public partial class BOQFinancialItem : MyWorkBaseObject
    {
        private string type;
        private string code;
        private string description;
        private double unitRate;
        private string measurementUnit;
        private bool invisible;

        public BOQFinancialItem(UnitOfWork unitOfWork) : base(unitOfWork) { }


        /// <summary>
        /// Override to perform processing after a new instance has been created.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();

        }

        [DisplayName("Item Type")]
        public string Type
        {
            get { return type; }
            set { SetPropertyValue<string>("Type", ref type, value); }
        }

        
        [DisplayName("Code")]
        public string Code
        {
            get { return code; }
            set { SetPropertyValue<string>("Code", ref code, value); }
        }

        /// <summary>
        /// Checked only when the "Description" ruleset is validated: null or an empty string fails,
        /// and there is no upper length limit.
        /// </summary>
        [StringLengthValidator(1, RangeBoundaryType.Inclusive, 0, RangeBoundaryType.Ignore, MessageTemplate = "Can not be empty", Ruleset = "Description")]
        public string Description
        {
            get { return description; }
            set { SetPropertyValue<string>("Description", ref description, value); }
        }

        /// <summary>
        /// Used as display text; with code "A1" and description "Pipe" it shows "Pipe (A1)", and
        /// without a code only the description.
        /// </summary>
        [NonPersistent]
        public string DescriptionAndCode
        {
            get
            {
                if(!string.IsNullOrEmpty(Code))
                    return string.Format("{0} ({1})", Description, Code);
                return Description;
            }
        }

        /// <summary>
        /// Non-nullable, so an unset rate is 0 rather than missing; entries copying it always
        /// receive a number.
        /// </summary>
        [DisplayName("Unit Rate")]
        public double UnitRate
        {
            get { return unitRate; }
            set { SetPropertyValue<double>("UnitRate", ref unitRate, value); }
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
        /// Stored flag only; nothing in this class applies it when items are listed.
        /// </summary>
        [DisplayName("Invisible")]
        public bool Invisible
        {
            get
            {
                return invisible;
            }
            set
            {
                SetPropertyValue("Invisible", ref invisible, value);
            }


        }
    }
}
