/*
 * A persistent resource item that describes one costed resource, such as its type, code, name,
 * unit rate, unit and quantity. It is linked many-to-many to WorkActivity objects through the
 * "WorkActivitiesResourcesItems" association, which uses its own link table. New items start
 * visible. Invisible and SetInvisibleDate are stored independently, so changing one never updates
 * the other. Name carries an Enterprise Library string-length rule in the "Name" ruleset that
 * rejects an empty string.
 */
using System;
using DevExpress.Xpo;
using Cysalix.Data.Database.XPO.Entity;
using Cysalix.Data.Database.XPO;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

namespace MyData.MyWork.Entity.XPO
{
    public class WorkActivityResourceItem : MyWorkBaseObject
    {
        public WorkActivityResourceItem(UnitOfWork unitOfWork) : base(unitOfWork) { }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
            // This goes through the property, not the field, so the normal SetPropertyValue path
            // runs; the value equals the bool default.
            Invisible = false;
        }

        private string assetCategory;
        public string AssetCategory
        {
            get
            { return assetCategory; }
            set
            { SetPropertyValue<string>("AssetCategory", ref assetCategory, value); }
        }

        private string type;
        public string Type
        {
            get { return type; }
            set { SetPropertyValue<string>("Type", ref type, value); }
        }

        private string code;
        public string Code
        {
            get { return code; }
            set { SetPropertyValue<string>("Code", ref code, value); }
        }

        private string name;
        /// <summary>
        /// Minimum length is 1 (inclusive) and the upper bound is ignored, so "" fails with "Can
        /// not be empty" while "A" or any longer name passes. The rule is checked only when
        /// validation runs with the "Name" ruleset.
        /// </summary>
        [StringLengthValidator(1, RangeBoundaryType.Inclusive, 0, RangeBoundaryType.Ignore, MessageTemplate = "Can not be empty", Ruleset = "Name")]
        public string Name
        {
            get { return name; }
            set { SetPropertyValue<string>("Name", ref name, value); }
        }

        /// <summary>
        /// Nullable, so a missing rate (null) is kept apart from a rate of 0; Quantity follows the
        /// same rule.
        /// </summary>
        private double? unitRate;
        public double? UnitRate
        {
            get { return unitRate; }
            set { SetPropertyValue<double?>("UnitRate", ref unitRate, value); }
        }

        private string measurementUnit;
        public string MeasurementUnit
        {
            get { return measurementUnit; }
            set { SetPropertyValue<string>("MeasurementUnit", ref measurementUnit, value); }
        }

        private double? quantity;
        public double? Quantity
        {
            get { return quantity; }
            set { SetPropertyValue<double?>("Quantity", ref quantity, value); }
        }

        private bool invisible;
        public bool Invisible
        {
            get { return invisible; }
            set { SetPropertyValue<bool>("Invisible", ref invisible, value); }
        }
        /// <summary>
        /// Not set by the Invisible setter; callers that hide an item have to assign the date
        /// themselves.
        /// </summary>
        private DateTime? setInvisibleDate;
        public DateTime? SetInvisibleDate
        {
            get { return setInvisibleDate; }
            set { SetPropertyValue<DateTime?>("SetInvisibleDate", ref setInvisibleDate, value); }
        }

        /// <summary>
        /// UseAssociationNameAsIntermediateTableName names the link table after the association.
        /// The string passed to GetCollection must match the property name WorkActivites exactly.
        /// </summary>
        [Association("WorkActivitiesResourcesItems", typeof(WorkActivity), UseAssociationNameAsIntermediateTableName=true)]
        public XPCollection<WorkActivity> WorkActivites
        {
            get { return GetCollection<WorkActivity>("WorkActivites"); }
        }
    }
}
