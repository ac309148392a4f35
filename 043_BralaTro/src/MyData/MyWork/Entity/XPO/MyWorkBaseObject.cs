/*
 * Non-persistent XPO base class that gives each entity an integer ID, -1 until assigned. The ID is
 * filled from IDGenerator by table name when a changed or new object is saved in a unit of work
 * that is not nested.
 */
using DevExpress.Xpo;

namespace MyData.MyWork.Entity.XPO
{
    [NonPersistent]
    public abstract class MyWorkBaseObject : Cysalix.Data.Database.XPO.Entity.ObjectBase
    {
        [DisplayName("ID")]
        public int ID = -1;

        protected MyWorkBaseObject(UnitOfWork unitOfWork) : base(unitOfWork) { }

        [NonPersistent]
        public bool IsDirty => UnitOfWork.IsObjectToSave(this) || UnitOfWork.IsNewObject(this);

        [NonPersistent]
        public bool IsNewObject => UnitOfWork.IsNewObject(this);

        protected override void OnSaving()
        {
            if (IsDirty)
            {
                base.OnSaving();

                // In a nested unit of work the ID stays -1 and is left for a save in a non-nested
                // one.
                if (UnitOfWork is NestedUnitOfWork) return;

                if (ID == -1)
                {
                    ID = IDGenerator.GenerateID(ClassInfo.IdClass.TableName);
                }
            }
        }
    }
}
