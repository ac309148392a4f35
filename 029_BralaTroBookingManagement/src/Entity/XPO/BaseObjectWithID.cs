using System;

using DevExpress.Xpo;

using Cysalix.Data.Database.XPO.Entity;

namespace MyData.BookingManagement.Entity.XPO
{
    /// <summary>
    /// Object that has an ID of integer datatype
    /// </summary>
    [NonPersistent]
    public abstract class BaseObjectWithID : ObjectBase
    {

        /// <summary>
        /// Initializes a new instance of the BaseObjectWithID class.
        /// </summary>
        /// <param name="unitOfWork">The unit of work on which to perform the queries and data changes against.</param>
        protected BaseObjectWithID(UnitOfWork unitOfWork) : base(unitOfWork)
        { }

        /// <summary>
        /// -1 marks an object that has no generated ID yet. OnSaving replaces it on the first save
        /// through a top-level unit of work.
        /// </summary>
        private int id = -1;
        /// <summary>
        /// Gets or sets the ID.
        /// </summary>
        [DisplayName("ID")]
        public int ID
        {
            get { return id; }
            set
            {
                SetPropertyValue("ID", ref id, value);
            }
        }

        /// <summary>
        /// Checks if the object has changes so the object can be identified whether to be saved or not
        /// </summary>
        [NonPersistent]
        public bool IsDirty
        {
            get
            {
                // A new object counts as dirty even with no property changes, so it still gets an
                // ID.
                return UnitOfWork.IsObjectToSave(this) || UnitOfWork.IsNewObject(this);
            }
        }

        /// <summary>
        /// On saving then check if the record is dirty before proceding
        /// </summary>
        protected override void OnSaving()
        {
            if (IsDirty)
            {
                base.OnSaving();

                // stop here if it is not a TOP object, but a nested object instead
                if (this.UnitOfWork is NestedUnitOfWork) return;

                // The ID is written to the field directly rather than through SetPropertyValue, so
                // no change notification is raised for it.
                if (this.id == -1)
                {
                    // The counter is keyed by the mapped table name, so each table is numbered on
                    // its own.
                    this.id = IDGenerator.GenerateID(this.ClassInfo.IdClass.TableName);
                }
            }
        }
    }
}
