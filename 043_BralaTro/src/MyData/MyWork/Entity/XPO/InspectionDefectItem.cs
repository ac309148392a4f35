/*
 * An XPO persistent object that records one defect found on an inspection. The second constructor
 * takes a ChecklistDefectItem and resolves it into the caller's unit of work. It then copies that
 * item's checklist name, group name and defect name into this object's own string properties, and
 * keeps a reference back to the item as SourceDefectItem. The WorkItem setter keeps a two-way link
 * with WorkItem.DefectItem: it clears the old work item's back-reference and points the new one at
 * this object, but only when the object is not being loaded.
 */
using DevExpress.Xpo;
using Cysalix.Data.Database.XPO.Entity;
using Cysalix.Data.Database.XPO;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

namespace MyData.MyWork.Entity.XPO
{
    public class InspectionDefectItem : MyWorkBaseObject
    {
        public InspectionDefectItem(UnitOfWork unitOfWork) : base(unitOfWork) { }

        public InspectionDefectItem(UnitOfWork unitOfWork, ChecklistDefectItem checklistDefectItem)
            : base(unitOfWork)
        {
            ChecklistDefectItem defaultChecklistDetect;
            // An object not yet saved has no database row to fetch by key, so it is used as given.
            // A saved one is fetched again by its Oid through this unit of work, so that
            // SourceDefectItem belongs to the same session as this object.
            if (unitOfWork.IsNewObject(checklistDefectItem))
            {
                defaultChecklistDetect = checklistDefectItem;
            }
            else
            {
                defaultChecklistDetect = unitOfWork.GetObjectByKey<ChecklistDefectItem>(checklistDefectItem.Oid);
            }

            // The names are copied as plain strings, so later renames in the checklist do not
            // reach this record. A defect with no DefectGroup, or a group with no Checklist,
            // throws NullReferenceException here.
            ChecklistName = defaultChecklistDetect.DefectGroup.Checklist.Name;
            DefectGroupName = defaultChecklistDetect.DefectGroup.Name;
            DefectName = defaultChecklistDetect.Name;
            SourceDefectItem = defaultChecklistDetect;
        }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        [Association("InspectionCheckItems", typeof(Inspection), UseAssociationNameAsIntermediateTableName=true)]
        public Inspection Inspection;

        private string checklistName;
        [DisplayName("Checklist Name")]
        public string ChecklistName
        {
            get
            { return checklistName; }
            set
            { SetPropertyValue<string>("ChecklistName", ref checklistName, value); }
        }

        private string defectGroupName;
        [DisplayName("Defect Group")]
        public string DefectGroupName
        {
            get
            { return defectGroupName; }
            set
            { SetPropertyValue<string>("DefectGroupName", ref defectGroupName, value); }
        }

        private string defectName;
        /// <summary>
        /// Gives DefectName an explicit column size of 254, where the other string properties keep
        /// XPO's default size.
        /// </summary>
        [Size(254)]
        [DisplayName("Defect Name")]
        public string DefectName
        {
            get
            { return defectName; }
            set
            { SetPropertyValue<string>("DefectName", ref defectName, value); }
        }

        private ChecklistDefectItem sourceDefectItem;
        [DisplayName("Source Defect Item")]
        public ChecklistDefectItem SourceDefectItem
        {
            get
            { return sourceDefectItem; }
            set
            { SetPropertyValue<ChecklistDefectItem>("SourceDefectItem", ref sourceDefectItem, value); }
        }

        private WorkItem workItem;
        [DisplayName("Work Item")]
        public WorkItem WorkItem
        {
            get { return workItem; }
            set
            {
                // Returning on an unchanged value also stops the exchange if the other side's
                // DefectItem setter writes back into this property.
                if (workItem == value)
                    return;

                WorkItem oldWorkItem = workItem;
                workItem = value;

                // During loading only the field is set; the work item's side comes from its own
                // row, and no change is raised.
                if (IsLoading == true) return;

                // The old work item is cleared only if it still points at this defect, so a work
                // item already moved to another defect keeps its link. For example, moving from
                // work item A to B sets A.DefectItem to null and B.DefectItem to this.
                if (oldWorkItem != null && oldWorkItem.DefectItem == this)
                {
                    oldWorkItem.DefectItem = null;
                }

                if (workItem != null)
                {
                    workItem.DefectItem = this;
                }

                OnChanged("WorkItem");
            }
        }
    }
}
