/*
 * Persists a named defect entry that belongs to a DefectGroup and links to two separate sets of
 * WorkActivity rows, one planned and one actual, through many-to-many associations. Two items
 * count as equal by name within the same asset category, which is reached through the group's
 * Checklist. Every property write goes through SetPropertyValue so that XPO tracks the change.
 */
using DevExpress.Xpo;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

namespace MyData.MyWork.Entity.XPO
{
    public class ChecklistDefectItem : MyWorkBaseObject
    {
        private string _name;

        /// <summary>
        /// Pairs with DefectGroup.DefectItems under the same association name, so setting this
        /// field and adding to that collection describe one and the same link.
        /// </summary>
        [Association("DefectGroupDefectItems", typeof(DefectGroup), UseAssociationNameAsIntermediateTableName = true)]
        public DefectGroup DefectGroup;

        public ChecklistDefectItem(UnitOfWork unitOfWork) : base(unitOfWork) { }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }
        /// <summary>
        /// Stored in a 254-character column; the validator in the Name ruleset requires at least
        /// one character and sets no upper bound.
        /// </summary>
        [Size(254)]
        [StringLengthValidator(1, RangeBoundaryType.Inclusive, 0,RangeBoundaryType.Ignore, MessageTemplate = "Can not be empty", Ruleset = "Name")]
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                SetPropertyValue("Name", ref _name, value);
            }
        }

        /// <summary>
        /// Planned and actual activities use different association names and therefore separate
        /// link tables, so membership in one list says nothing about the other.
        /// </summary>
        [Association("DefectItemsPlanningWorkActivities", typeof(WorkActivity), UseAssociationNameAsIntermediateTableName = true)]
        public XPCollection<WorkActivity> PlanningWorkActivites
        {
            get
            {
                return GetCollection<WorkActivity>("PlanningWorkActivites");
            }
        }

        [Association("DefectItemsActualWorkActivities", typeof(WorkActivity), UseAssociationNameAsIntermediateTableName = true)]
        public XPCollection<WorkActivity> ActualWorkActivites
        {
            get
            {
                return GetCollection<WorkActivity>("ActualWorkActivites");
            }
        }

        /// <summary>
        /// Returns null when Name was never set.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Two items are equal when their names match and their groups' checklists share an asset
        /// category, even if they are different rows. A null DefectGroup or Checklist on either
        /// side makes them equal only when they are the same instance.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is ChecklistDefectItem)
            {
                var item = obj as ChecklistDefectItem;
                // The string comparison is ordinal and case-sensitive, so "Crack" and "crack"
                // differ here, while two null names count as a match.
                if (Name != item.Name)
                    return false;

                // This check comes before any dereference of the group or checklist, so a
                // half-built item can be compared without a null reference error.
                if (DefectGroup == null || DefectGroup.Checklist == null || item.DefectGroup == null || item.DefectGroup.Checklist == null)
                    return ReferenceEquals(this, item);

                if (DefectGroup.Checklist.AssetCategory != item.DefectGroup.Checklist.AssetCategory)
                    return false;

                return true;
            }
            else
                return false;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
