/*
 * Gives XPO entities an integer ID, drawn per table from IDGenerator the first time a dirty object
 * is saved outside a nested unit of work. An ID of -1 means not yet assigned, and the -1 check
 * keeps a record from receiving a second ID on later saves.
 */
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using Cysalix.Common;
using Cysalix.Data.Database.XPO.Entity;

namespace MyData.SustainabilityModule.Entity.XPO
{
    [NonPersistent]
    abstract class BaseObjectWithID : ObjectBase
    {
        [DisplayName("ID")]
        public int ID = -1;

        protected BaseObjectWithID(UnitOfWork unitOfWork) : base(unitOfWork) { }

        [NonPersistent]
        public bool IsDirty
        {
            get { return this.UnitOfWork.IsObjectToSave(this) || this.UnitOfWork.IsNewObject(this); }
        }

        protected override void OnSaving()
        {
            if (IsDirty)
            {
                base.OnSaving();

                // Inside a nested unit of work the ID stays -1 and is only assigned when the
                // object is saved by a top-level unit.
                if (this.UnitOfWork is NestedUnitOfWork)
                {
                    return;
                }

                if (ID == -1)
                {
                    ID = IDGenerator.GenerateID(this.ClassInfo.IdClass.TableName);
                }
            }
        }
    }
}
