/*
 * Loads the checklists and work activities for one asset category through a single XPO UnitOfWork.
 * It builds a bindable tree of defect groups and defect items for the chosen checklist, then turns
 * the user's selections into work items. Callers set SelectedChecklist on the exposed wrapper and
 * call AssignDefectGroups to fill TemplateDefectGroups. HasDefectItemSelection and
 * ValidateSelection then read that tree. The wrapper and the unit of work live as long as the
 * presenter and are shared by every call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using MyData.MyWork.Template.ViewModel;
using MyData.MyWork.Entity.XPO;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;

namespace MyData.MyWork.Controls.Work_Order_Template.Checklist
{
    public class TemplateChecklistPresenter
    {
        private string _assetCategoryTableName;
        private TemplateCheckListWrapper _templateCheckList;
        private UnitOfWork _unitOfWork;

        /// <summary>
        /// Rejects a null or empty category name because every query filters on this value, and the
        /// wrapper is built from the same name.
        /// </summary>
        public TemplateChecklistPresenter(string assetCategoryTableName)
        {
            if (string.IsNullOrEmpty(assetCategoryTableName)) { throw new ArgumentNullException("assetCategoryTableName"); }

            _assetCategoryTableName = assetCategoryTableName;
            _templateCheckList = new TemplateCheckListWrapper(_assetCategoryTableName);
            // One UnitOfWork serves all queries, so objects loaded by different calls come from
            // the same session.
            _unitOfWork = new UnitOfWork();
        }

        public TemplateCheckListWrapper TemplateCheckList
        {
            get { return _templateCheckList; }
        }

        public MyData.MyWork.Entity.XPO.Checklist[] GetAssetCategoryChecklist()
        {
            // A parameterised criterion matches AssetCategory against the category name, and
            // results come back sorted by Name ascending.
            CriteriaOperator filter = CriteriaOperator.Parse("AssetCategory = ?", _assetCategoryTableName);
            SortProperty sort = new SortProperty("Name", DevExpress.Xpo.DB.SortingDirection.Ascending);
            XPCollection<MyData.MyWork.Entity.XPO.Checklist> checklists = new XPCollection<MyData.MyWork.Entity.XPO.Checklist>(_unitOfWork, filter, sort);

            if(checklists == null){ return new MyData.MyWork.Entity.XPO.Checklist[0]; }

            return checklists.ToArray(); 
        }

        public WorkActivity[] GetAssetCategoryWorkActivity()
        {
            SortProperty sort = new SortProperty("WorkActivityName", DevExpress.Xpo.DB.SortingDirection.Ascending);
            CriteriaOperator filter = CriteriaOperator.Parse("AssetCategory = ?", _assetCategoryTableName);
            XPCollection<WorkActivity> workActivities = new XPCollection<WorkActivity>(_unitOfWork, filter,sort);
            if (workActivities == null) { return new WorkActivity[0]; }

            return workActivities.ToArray(); 
        }

        /// <summary>
        /// SelectedChecklist must be set first, or reading DefectGroups from a null checklist
        /// throws. TemplateDefectGroups is replaced wholesale, so any earlier selections are
        /// discarded.
        /// </summary>
        public void AssignDefectGroups()
        {
             Entity.XPO.Checklist checkList = _templateCheckList.SelectedChecklist;
            

            XPCollection<MyData.MyWork.Entity.XPO.DefectGroup> defectGroupCollection = checkList.DefectGroups;

            BindingList<TemplateDefectGroup> templateDefectGroups = new BindingList<TemplateDefectGroup>();

            foreach (MyData.MyWork.Entity.XPO.DefectGroup _defectGroup in defectGroupCollection)
            {
                TemplateDefectGroup templateDefectGroup = new TemplateDefectGroup(_defectGroup);

                XPCollection<ChecklistDefectItem> defectItemCollection = _defectGroup.DefectItems;

                BindingList<TemplateDefectItem> templateDefectItems = new BindingList<TemplateDefectItem>();

                foreach(ChecklistDefectItem _defectItem in defectItemCollection)
                {
                    // A new work-activity collection is built and enumerated for each defect item,
                    // so 3 groups of 4 items produce 12 separate arrays.
                    TemplateDefectItem templateDefectItem = new TemplateDefectItem(_defectItem, GetAssetCategoryWorkActivity());

                    templateDefectItems.Add(templateDefectItem);
                }

                templateDefectGroup.DefectItems = templateDefectItems;
                
                templateDefectGroups.Add(templateDefectGroup);
            }

            // The wrapper is given the tree only after every group and item has been built.
            _templateCheckList.TemplateDefectGroups = templateDefectGroups;
        }

        /// <summary>
        /// Returns true only when a checklist is selected, groups have been assigned, and at least
        /// one item in the flattened lists of all groups has IsSelected set.
        /// </summary>
        public bool HasDefectItemSelection()
        {
            if ((TemplateCheckList.SelectedChecklist != null) && (TemplateCheckList.TemplateDefectGroups != null))
            {
                IEnumerable<BindingList<TemplateDefectItem>> defectItemsCollection = from g in TemplateCheckList.TemplateDefectGroups select g.DefectItems;

                if (defectItemsCollection.SelectMany(defectItems => defectItems).Any(defectItem => defectItem.IsSelected))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns a one-entry dictionary whose key is the outcome. If any item has isValid false,
        /// the result is false with an empty list, even when earlier items were selected. Otherwise
        /// the result is true with one work item per selected item. With no groups assigned, the
        /// result is true with an empty list. For example, selected-valid A, unselected-valid B and
        /// invalid C give {false: []}.
        /// </summary>
        public Dictionary<bool, List<TemplateWorkItem>> ValidateSelection()
        {
            List<TemplateWorkItem> _returnItems = new List<TemplateWorkItem>();

            Dictionary<bool, List<TemplateWorkItem>> _invalidDictionary = new Dictionary<bool, List<TemplateWorkItem>>();
            Dictionary<bool, List<TemplateWorkItem>> _validDictionary = new Dictionary<bool, List<TemplateWorkItem>>();
            _invalidDictionary.Add(false, new List<TemplateWorkItem>());

            if (TemplateCheckList.TemplateDefectGroups == null)
            {
                _validDictionary.Add(true, new List<TemplateWorkItem>());

                return _validDictionary;
            }
            
            IEnumerable<BindingList<TemplateDefectItem>> defectItemsCollection = from g in TemplateCheckList.TemplateDefectGroups select g.DefectItems;

            foreach (BindingList<TemplateDefectItem> defectItems in defectItemsCollection)
            {
                foreach (TemplateDefectItem defectItem in defectItems)
                {
                    // Validity is checked on every item, whether or not it is selected, before its
                    // selection is considered.
                    if (defectItem.isValid == false)
                    {
                        return _invalidDictionary;
                    }
                    else
                    {
                        if (defectItem.IsSelected)
                        {
                            TemplateWorkItem item = new TemplateWorkItem();
                            // Copies the Name and ID of the defect item and of its chosen work
                            // activity into plain checklist items, so the result holds no
                            // references to the XPO objects.
                            item.DefectItem = new TemplateCheckListItem(defectItem.DefectItem.Name,defectItem.DefectItem.ID);
                            item.PlannedWorkActivity = new TemplateCheckListItem(defectItem.SelectedWorkActivity.WorkActivityName,defectItem.SelectedWorkActivity.ID);

                            _returnItems.Add(item);
                        }
                    }
                }
            }

            _validDictionary.Add(true, _returnItems);

            return _validDictionary;
        }
    }
}
