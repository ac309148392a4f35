/*
 * A persistent record that pairs a MaintenanceProgram with an asset identified only by its integer
 * AssetUniqueID. ProgramName and ProgramDescription read straight through to the referenced
 * program. The asset name, ID, segment, zone and class are public non-persistent fields that this
 * class never fills.
 */
using DevExpress.Xpo;
using Cysalix.Data.Database.XPO.Entity;
using Cysalix.Data.Database.XPO;

namespace MyData.MyWork.Entity.XPO
{
    public class MaintenanceProgramTracker : MyWorkBaseObject
    {
        public MaintenanceProgramTracker(UnitOfWork unitOfWork) : base(unitOfWork) { }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        private MaintenanceProgram program;
        public MaintenanceProgram Program
        {
            get
            { return program; }
            set
            { SetPropertyValue<MaintenanceProgram>("Program", ref program, value); }
        }

        [NonPersistent]
        public string ProgramName
        {
            get
            {
                // Throws NullReferenceException when Program is null.
                return program.Name;
            }
        }

        [NonPersistent]
        public string ProgramDescription
        {
            get
            {
                // Throws NullReferenceException when Program is null, as ProgramName does.
                return program.Description;
            }
        }

        private int assetUniqueID;
        public int AssetUniqueID
        {
            get
            { return assetUniqueID; }
            set
            { SetPropertyValue("AssetUniqueID", ref assetUniqueID, value); }
        }

        /// <summary>
        /// These fields are not stored in the database, so they are null on every instance until a
        /// caller assigns them.
        /// </summary>
        [NonPersistent]
        public string AssetName;

        [NonPersistent]
        public string AssetID;

        [NonPersistent]
        public string SegmentID;

        [NonPersistent]
        public string Zone;

        [NonPersistent]
        public string AssetClass;
    }
}
