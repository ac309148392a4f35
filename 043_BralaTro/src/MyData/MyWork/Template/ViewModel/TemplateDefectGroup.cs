/*
 * Wraps one DefectGroup with a bindable list of its template defect items. The list starts as null
 * and must be assigned before items can be added.
 */
using MyData.MyWork.Entity.XPO;
using System.ComponentModel;

namespace MyData.MyWork.Template.ViewModel
{
    public class TemplateDefectGroup
    {
        private DefectGroup _defectGroup;
        private BindingList<TemplateDefectItem> _defectItems;

        public TemplateDefectGroup(DefectGroup defectGroup)
        {
            _defectGroup = defectGroup;
        }

        public DefectGroup DefectGroup { get { return _defectGroup; } set { _defectGroup = value; } }
        public BindingList<TemplateDefectItem> DefectItems { get { return _defectItems; } set { _defectItems = value; } }
    }
}
