/*
 * Defines a persisted preventative maintenance program: scalar settings, an owned collection of
 * maintenance items, and an optional link to another program that it depends on, forming a chain.
 * Every setter goes through SetPropertyValue so the unit of work tracks the change. AddNewPMItem
 * and RemovePMItem change the item set and then raise PreventativeMaintenanceItemsChanged.
 * DependLevel and the self-validation rule both walk the dependency chain through the private
 * field. Equality and hashing use Oid only, so two instances loaded separately for the same record
 * compare equal.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using DevExpress.Xpo;

using Cysalix.Common.Util;
using Cysalix.Data.Database.XPO.Entity;

using MyData.MyWork.Entity.XPO;
using MyData.MyWork.Modules.PreventativeMaintenance.Interface;

using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using Cysalix.Data.Entity.Validation;
using Cysalix.Data.Entity.Validation.VABValidators;
using Microsoft.Practices.EnterpriseLibrary.Validation;

namespace MyData.MyWork.Modules.PreventativeMaintenance.Entity.Xpo
{
    /// <summary>
    /// Rows go into the parent class's table, and HasSelfValidation lets the validation block run
    /// the SelfValidation method below.
    /// </summary>
    [MapInheritance(MapInheritanceType.ParentTable)]
    [HasSelfValidation]
    public class PreventativeMaintenanceProgram : Cysalix.Data.Database.XPO.Entity.ObjectBase, IPreventativeMaintenanceProgram
    {
        private string _name;
        private string _code;
        private string _description;
        private string _groupType;
        private string _assetCategory;

        private WorkActivity _defaultWorkActivity;
        private WorkActivity _safetyCheckWorkActivity;
        private WorkTicketTemplate _template;

        private PMType? _pmType;
        private double? _estimateQuantity;
        private int? _meterInterval;
        private int? _daysInterval;

        /// <summary>
        /// The private field is what XPO persists, under the column name DependedPmProgram. The
        /// public DependedPmProgram property reaches it through PersistentAlias and exposes it as
        /// the interface type.
        /// </summary>
        [Persistent("DependedPmProgram")]
        private PreventativeMaintenanceProgram _dependedPmProgram;

        public PreventativeMaintenanceProgram(DevExpress.Xpo.UnitOfWork unitOfWork) : base(unitOfWork) { }        

        /// <summary>
        /// Under ruleset NAME this requires at least one character and sets no upper length limit.
        /// </summary>
        [StringLengthValidator(1, RangeBoundaryType.Inclusive, 0, RangeBoundaryType.Ignore, MessageTemplate = "Can not be empty", Ruleset = "NAME")]
        public string Name
        {
            get { return _name; }
            set { SetPropertyValue<string>("Name", ref _name, value); }
        }

        public string GroupType
        {
            get { return _groupType; }
            set { SetPropertyValue<string>("GroupType", ref _groupType, value); }
        }

        public string AssetCategory
        {
            get { return _assetCategory; }
            set { SetPropertyValue<string>("Asset Category", ref _assetCategory, value); }
        }

        public WorkActivity DefaultWorkActivity
        {
            get
            {
                return _defaultWorkActivity;
            }
            set
            {
                SetPropertyValue<WorkActivity>("DefaultWorkActivity", ref _defaultWorkActivity, value);
            }
        }

        public WorkActivity SafetyCheckWorkActivity
        {
            get
            {
                return _safetyCheckWorkActivity;
            }
            set
            {
                SetPropertyValue<WorkActivity>("SafetyCheckWorkActivity", ref _safetyCheckWorkActivity, value);
            }
        }

        [Association("AssociatedPMPrograms-Template")]
        public WorkTicketTemplate Template
        {
            get
            {
                return _template;
            }
            set
            {
                // Change notification uses the property name Template.
                SetPropertyValue<WorkTicketTemplate>("Template", ref _template, value);
            }
        }

        public string Code
        {
            get { return _code; }
            set { SetPropertyValue<string>("Code", ref _code, value); }
        }
        /// <summary>
        /// Widens the stored column to 1000 characters.
        /// </summary>
        [Size(1000)]
        public string Description
        {
            get { return _description; }
            set { SetPropertyValue<string>("Description", ref _description, value); }
        }

        public int? MeterInterval
        {
            get { return _meterInterval; }
            set { SetPropertyValue<int?>("KilometerInterval", ref _meterInterval, value); }
        }

        public int? DaysInterval
        {
            get { return _daysInterval; }
            set { SetPropertyValue<int?>("DaysInterval", ref _daysInterval, value); }
        }

        public double? EstimateQuantity
        {
            get { return _estimateQuantity; }
            set { SetPropertyValue<double?>("EstimateQuantity", ref _estimateQuantity, value); }
        }

        [DisplayName("PM Type")]
        public PMType? PMType
        {
            get { return _pmType; }
            set { SetPropertyValue<PMType?>("PMType", ref _pmType, value); }
        }

        /// <summary>
        /// Aggregated ties the items' lifetime to the program in XPO, so deleting the program
        /// deletes its items. The collection is private so callers cannot add to or remove from it
        /// directly.
        /// </summary>
        [Association(typeof(PreventativeMaintenanceItem)), Aggregated]
        private XPCollection<IPreventativeMaintenanceItem> pmItems
        {
            get
            {
                return GetCollection<IPreventativeMaintenanceItem>("pmItems");
            }
        }

        /// <summary>
        /// Read-only view of the items; the collection validator checks each item under ruleset
        /// PMItems.
        /// </summary>
        [CysalixObjectCollectionValidator(Ruleset = "PMItems")]
        public System.Collections.Generic.IEnumerable<IPreventativeMaintenanceItem> PMItems
        {
            get
            {
                return pmItems;
            }
        }

        [PersistentAlias("_dependedPmProgram")]
        public IPreventativeMaintenanceProgram DependedPmProgram
        {
            get { return _dependedPmProgram; }
            set { SetPropertyValue<PreventativeMaintenanceProgram>("pmProgram", ref _dependedPmProgram, (PreventativeMaintenanceProgram)value); }
        }

        /// <summary>
        /// Counts the links from this program to the end of its dependency chain: if A depends on B
        /// and B depends on C, A is 2, B is 1 and C is 0. The count is an int but is returned as a
        /// double.
        /// </summary>
        [NonPersistent]
        public double DependLevel
        {
            get
            {
                int level = 0;
                PreventativeMaintenanceProgram current = _dependedPmProgram;
                while (current != null)
                {
                    current = current._dependedPmProgram;
                    level += 1;
                }
                return level;
            }
        }


        /// <summary>
        /// Builds the item with this program passed to its constructor, fills in the category and
        /// id, and raises an Add event. It does not commit; PMProgramMananger.AddNewPmItem commits
        /// afterwards.
        /// </summary>
        public IPreventativeMaintenanceItem AddNewPMItem(string assetCategory, int uniqueId)
        {
            IPreventativeMaintenanceItem pmItem = new PreventativeMaintenanceItem(UnitOfWork, this);
            pmItem.AssetCategory = assetCategory;
            pmItem.UniqueID = uniqueId;
            OnPreventativeMaintenanceItemsChanged(pmItem, ActionType.Add);
            return pmItem;
        }        

        /// <summary>
        /// Only an item already in PMItems can be removed. Any other item throws
        /// ArgumentOutOfRangeException before anything is deleted or any event is raised. The
        /// Remove event fires after Delete has been called.
        /// </summary>
        public void RemovePMItem(IPreventativeMaintenanceItem pmItem)
        {
            if (EnumerableHelper.Contains(PMItems, pmItem))
            {
                (pmItem as Cysalix.Data.Database.XPO.Entity.ObjectBase).Delete();
            }
            else
            {
                throw new ArgumentOutOfRangeException("pmItem");
            }
            OnPreventativeMaintenanceItemsChanged(pmItem, ActionType.Remove);
        }

        /// <summary>
        /// Linear scan over the loaded items. Returns the first item that matches both category and
        /// id, or null if none does.
        /// </summary>
        public IPreventativeMaintenanceItem GetPMItem(string assetCategory, int uniqueId)
        {
            foreach (IPreventativeMaintenanceItem item in PMItems)
            {
                if (item.AssetCategory == assetCategory && item.UniqueID == uniqueId)
                {
                    return item;
                }
            }
            return null;
        }

        public event EventHandler<Cysalix.Common.Util.CollectionChangedEventArgs<IPreventativeMaintenanceItem>> PreventativeMaintenanceItemsChanged;

        /// <summary>
        /// Raises the event only when it has subscribers, with this program as sender.
        /// </summary>
        protected virtual void OnPreventativeMaintenanceItemsChanged(IPreventativeMaintenanceItem pmItem, Cysalix.Common.Util.ActionType action)
        {
            if (PreventativeMaintenanceItemsChanged != null)
            {
                PreventativeMaintenanceItemsChanged(this, new CollectionChangedEventArgs<IPreventativeMaintenanceItem>(action, pmItem));
            }
        }

        /// <summary>
        /// Follows the chain from the direct dependency and reports one error if it reaches this
        /// program. For A to B to A, the walk visits B, then A, which equals this, so it adds the
        /// result and stops by setting pmProgram to null.
        /// </summary>
        [SelfValidation(Ruleset = "DependedPmProgram")]
        protected void CheckDependedPmProgram(ValidationResults results)
        {
            IPreventativeMaintenanceProgram pmProgram = DependedPmProgram;

            while (pmProgram != null)
            {
                if (this.Equals(pmProgram))
                {
                    results.AddResult(new ValidationResult("Cannot add recursive relationship", this, "DependedPmProgram", string.Empty, null, null));
                    pmProgram = null;
                }
                else
                {
                    pmProgram = pmProgram.DependedPmProgram;
                }
            }            
        }
        
        /// <summary>
        /// Shows the program by its Name, which can be null.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Equal only to another PreventativeMaintenanceProgram with the same Oid; any other type,
        /// or null, gives false. This matches GetHashCode.
        /// </summary>
        public override bool Equals(object obj)
        {
            if(obj is PreventativeMaintenanceProgram )
            {
                if((obj as PreventativeMaintenanceProgram).Oid == this.Oid)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        public override int GetHashCode()
        {
            return this.Oid.GetHashCode();
        }
    }
}
