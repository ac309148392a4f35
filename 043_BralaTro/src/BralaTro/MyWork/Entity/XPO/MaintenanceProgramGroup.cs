/*
 * Two persistent types for maintenance programs. A group holds an asset category, name,
 * description, filter text and a work activity, and owns its maintenance programs through a named
 * association. An aggregate filter belongs to one maintenance program and stores a table name, an
 * aggregate field, database criteria and a display value. Only code inside this assembly can
 * create an aggregate filter.
 */
using DevExpress.Xpo;
using Cysalix.Data.Database.XPO.Entity;

namespace MyData.MyWork.Entity.XPO
{
    public class MaintenanceProgramGroup : MyWorkBaseObject
    {
        public MaintenanceProgramGroup(UnitOfWork unitOfWork) : base(unitOfWork) { }

        #region Persistent Properties

        private string assetCategory;
        public string AssetCategory
        {
            get { return assetCategory; }
            set { SetPropertyValue<string>("AssetCategory", ref assetCategory, value); }
        }

        private string name;
        public string Name
        {
            get { return name; }
            set { SetPropertyValue<string>("Name", ref name, value); }
        }

        private string description;
        public string Description
        {
            get { return description; }
            set { SetPropertyValue<string>("Description", ref description, value); }
        }

        /// <summary>
        /// Kept as plain text; nothing in this class parses or checks it.
        /// </summary>
        private string filterString;
        public string FilterString
        {
            get { return filterString; }
            set { SetPropertyValue<string>("FilterString", ref filterString, value); }
        }

        private WorkActivity workActivity;
        public WorkActivity WorkActivity
        {
            get { return workActivity; }
            set { SetPropertyValue<WorkActivity>("WorkActivity", ref workActivity, value); }
        } 

        #endregion

        #region AssociatedCollections

        /// <summary>
        /// The association name has to match the one used on the MaintenanceProgram side.
        /// GetCollection loads this group's programs when the property is read.
        /// </summary>
        [Association(@"MaintenanceProgramGroupMaintenancePrograms", typeof(MaintenanceProgram))]
        public XPCollection<MaintenanceProgram> MaintenancePrograms
        {
            get { return GetCollection<MaintenanceProgram>("MaintenancePrograms"); }
        }

        #endregion
    }

    public class MaintenanceProgramAggregateFilter : MyWorkBaseObject
    {
        /// <summary>
        /// Internal, so code outside the assembly cannot construct these filters directly.
        /// </summary>
        internal MaintenanceProgramAggregateFilter(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        #region Persistent Properties

        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        /// <summary>
        /// A public field rather than a property, so assigning it bypasses SetPropertyValue and
        /// raises no change notification.
        /// </summary>
        [Association(@"MaintenanceProgramAggregateConditions")]
        [DisplayName("Maintenance Program")]
        public MaintenanceProgram MaintenanceProgram;

        private string tableName;
        public string TableName
        {
            get { return tableName; }
            set { SetPropertyValue<string>("TableName", ref tableName, value); }
        }

        private string aggregateField;
        public string AggregateField
        {
            get { return aggregateField; }
            // Assigned through SetPropertyValue, so changing this field alone raises a
            // change notification and marks the object as modified.
            set { SetPropertyValue<string>("AggregateField", ref aggregateField, value); }
        }

        private string databaseCriteria;
        public string DatabaseCriteria
        {
            get { return databaseCriteria; }
            set { SetPropertyValue<string>("DatabaseCriteria", ref databaseCriteria, value); }
        }

        private string displayValue;

        /// <summary>
        /// Shown under the "Aggregate Condition" label. It is set separately from DatabaseCriteria,
        /// so keeping the two consistent is left to the caller.
        /// </summary>
        [DisplayName("Aggregate Condition")]
        public string DisplayValue
        {
            get { return displayValue; }
            set { SetPropertyValue<string>("DisplayValue", ref displayValue, value); }
        }
        #endregion
    }
} 
