/*
 * Dialog that shows the work ticket template editor, hands it the template, both services, the
 * edit and PM flags and itself, then lets the docked control do the work.
 */
using MyData.Components.Control;
using MyData.Components.Services;
using MyData.MyWork.Template;
using System.Windows.Forms;


namespace MyData.MyWork.Controls
{  /// <summary>
    /// This form hosts the work ticket template editor
    /// </summary>
    public partial class WorkOrderTemplateForm : MyDataBaseForm
    {
        public WorkOrderTemplateForm(ITemplateService templateService, IAssetRegisterService assetRegisterService, bool isEditDialog, bool isTriggedByPM, Template.ViewModel.Template template)
        {
            // Must run first: it creates workOrderTemplateControl1, which the next call uses.
            InitializeComponent();

            //assign the control         
            this.workOrderTemplateControl1.AssignWorkOrderTemplate(template, templateService, this, assetRegisterService, isEditDialog, isTriggedByPM);
            
        }
    }
}
