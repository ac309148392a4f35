/*
 * Keeps a checklist choice and its defect groups under one asset category. The category is fixed
 * at construction. The selected checklist and the group list start as null and are set by callers.
 */
using MyData.MyWork.Entity.XPO;
using System.ComponentModel;

namespace MyData.MyWork.Template.ViewModel
{
    public class TemplateCheckListWrapper
    {
        private Checklist _selectedChecklist;
        private BindingList<TemplateDefectGroup> _templateDefectGroups;
        private string _assetCategory;

        public TemplateCheckListWrapper(string assetCategory)
        {
            this._assetCategory = assetCategory;
        }

        public string AssetCategory { get { return _assetCategory; } }
        public Checklist SelectedChecklist { get { return _selectedChecklist; } set { _selectedChecklist = value; } }
        public BindingList<TemplateDefectGroup> TemplateDefectGroups { get { return _templateDefectGroups; } set { _templateDefectGroups = value; } }
    }
}
