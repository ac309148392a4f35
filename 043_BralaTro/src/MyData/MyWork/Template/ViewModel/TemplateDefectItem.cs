using System;
using System.Linq;
using MyData.MyWork.Entity.XPO;
using System.ComponentModel;

namespace MyData.MyWork.Template.ViewModel
{
    public class TemplateDefectItem
    {
        private ChecklistDefectItem _defectItem;
        private BindingList<WorkActivity> _workActivities;
        private WorkActivity _selectedWorkActivites;
        private bool _isSelected;


        /// <summary>
        /// Populates the Work Activities from the DefectItems PlanningWorkActivities first, then if there are none by the 
        /// WorkActivities parameter.
        /// </summary>
        /// <param name="defectItem"></param>
        /// <param name="assetCategoryWorkActivity"></param>
        public TemplateDefectItem(ChecklistDefectItem defectItem, WorkActivity[] assetCategoryWorkActivity)
        {
            if (defectItem == null)
            {
                throw new ArgumentNullException("defectItem");
            }

            _defectItem = defectItem;
            _isSelected = false;

            if (_defectItem != null)
            {
                // Activities on the defect item take precedence. The asset category list is used
                // only when the defect item has none.
                if (defectItem.PlanningWorkActivites.Count > 0)
                {
                    // at the moment we are limiting items to one per defect item...
                    // so just fill the combo from the _defectItem, then when the user selects One of the 
                    //drop down items it wil save that id in the template then when creating the work ticket
                    // we will include it in the contract as the scheduled work "WorkActivity"
                    _workActivities = new BindingList<WorkActivity>(defectItem.PlanningWorkActivites);
                }
                else if (assetCategoryWorkActivity != null)
                {
                    // If the defect item has no activities and this argument is null,
                    // WorkActivities stays null, so binding code must allow for that.
                    _workActivities = new BindingList<WorkActivity>(assetCategoryWorkActivity);
                }
                
            }
        }

        public bool IsSelected { get { return _isSelected; } set { _isSelected = value; } }

        /// <summary>
        /// False only when the item is selected but has no activity chosen; an unselected item
        /// always passes.
        /// </summary>
        public bool isValid
        {
            get
            {
                if (this._isSelected && this.SelectedWorkActivity == null)
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// The value is not checked against WorkActivities.
        /// </summary>
        public WorkActivity SelectedWorkActivity { get {return _selectedWorkActivites; } set {_selectedWorkActivites = value; } }
        public ChecklistDefectItem DefectItem { get { return _defectItem; } set { _defectItem = value; } }
        public BindingList<WorkActivity> WorkActivities { get { return _workActivities; } set { _workActivities = value; } }
    }
}
