/*
 * Persists a named group of defect items under a Checklist. Its items are aggregated children, and
 * ChecklistDefectItem reaches the checklist's asset category through this class.
 */
using DevExpress.Xpo;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

namespace MyData.MyWork.Entity.XPO
{
    public class DefectGroup : MyWorkBaseObject
    {
        private string name;

        /// <summary>
        /// Read by ChecklistDefectItem.Equals; while it is null, items in this group compare equal
        /// only to themselves.
        /// </summary>
        [Association("ChecklistDefectGroups", typeof(Checklist), UseAssociationNameAsIntermediateTableName = true)]
        public Checklist Checklist;

        public DefectGroup(UnitOfWork unitOfWork) : base(unitOfWork) { }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }
        /// <summary>
        /// In the Name ruleset at least one character is required, with no upper bound.
        /// </summary>
        [StringLengthValidator(1, RangeBoundaryType.Inclusive, 0,RangeBoundaryType.Ignore, MessageTemplate = "Can not be empty", Ruleset = "Name")]

        [DisplayName("Name")]
        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                SetPropertyValue("Name", ref name, value);
            }
        }

        /// <summary>
        /// Aggregated, so deleting the group also deletes its defect items.
        /// </summary>
        [Association("DefectGroupDefectItems", typeof(ChecklistDefectItem), UseAssociationNameAsIntermediateTableName = true), Aggregated]
        public XPCollection<ChecklistDefectItem> DefectItems { get { return GetCollection<ChecklistDefectItem>("DefectItems"); } }

        public override string ToString()
        {
            return Name;
        }
    }
}
