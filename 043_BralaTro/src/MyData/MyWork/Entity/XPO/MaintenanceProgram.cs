/*
 * A persistent definition of a maintenance program. It belongs to a MaintenanceProgramGroup and
 * carries an asset category, a name, a description and a filter string. It also refers to a
 * WorkActivity and owns a collection of aggregate filter conditions. AfterConstruction, which XPO
 * runs for newly created objects but not for ones loaded from the database, makes each new program
 * start in ProgramMode.Once. IsProgramModeOnce is a non-persistent bool view over ProgramMode that
 * reads and writes through the same property.
 */
using DevExpress.Xpo;
using Cysalix.Data.Database.XPO.Entity;
using Cysalix.Data.Database.XPO;

namespace MyData.MyWork.Entity.XPO
{
    public class MaintenanceProgram : MyWorkBaseObject
    {
        public MaintenanceProgram(UnitOfWork unitOfWork) : base(unitOfWork) { }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
            // The field is written directly, bypassing SetPropertyValue, so the default raises no
            // property-change notification.
            programMode = ProgramMode.Once;
        }

        /// <summary>
        /// This is the single-object side of the "MaintenanceProgramGroupMaintenancePrograms"
        /// association; the group holds the matching collection.
        /// </summary>
        [Association("MaintenanceProgramGroupMaintenancePrograms")]
        public MaintenanceProgramGroup MaintenanceProgramGroup;

        private string assetCategory;
        public string AssetCategory
        {
            get
            { return assetCategory; }
            set
            { SetPropertyValue<string>("AssetCategory", ref assetCategory, value); }
        }

        private string name;
        public string Name
        {
            get
            { return name; }
            set
            { SetPropertyValue<string>("Name", ref name, value); }
        }

        private string description;
        public string Description
        {
            get
            { return description; }
            set
            { SetPropertyValue<string>("Description", ref description, value); }
        }

        /// <summary>
        /// Stored as plain text; nothing in this class parses or checks it.
        /// </summary>
        private string filterString;
        public string FilterString
        {
            get
            { return filterString; }
            set
            { SetPropertyValue<string>("FilterString", ref filterString, value); }
        }

        private ProgramMode programMode;
        public ProgramMode ProgramMode
        {
            get
            { return programMode; }
            set
            { SetPropertyValue<ProgramMode>("ProgramMode", ref programMode, value); }
        }

        private WorkActivity workActivity;
        public WorkActivity WorkActivity
        {
            get
            { return workActivity; }
            set
            { SetPropertyValue<WorkActivity>("WorkActivity", ref workActivity, value); }
        }

        [NonPersistent]
        public bool IsProgramModeOnce
        {
            // Returns true only for Once; any other mode reads as false.
            get { return (this.ProgramMode == ProgramMode.Once); }
            set
            {
                // True maps to Once and false to Repeat, so writing false always yields Repeat,
                // whatever mode was held before.
                if (value == true)
                {
                    this.ProgramMode = ProgramMode.Once;
                }
                else
                {
                    this.ProgramMode = ProgramMode.Repeat;
                }
            }
        }

        /// <summary>
        /// GetCollection creates the collection on first access and returns the same instance
        /// afterwards; the name string must match the property name.
        /// </summary>
        [Association("MaintenanceProgramAggregateConditions", typeof(MaintenanceProgramAggregateFilter))]
        public XPCollection<MaintenanceProgramAggregateFilter> AggregateConditions
        {
            get { return GetCollection<MaintenanceProgramAggregateFilter>("AggregateConditions"); }
        }
    }
}
