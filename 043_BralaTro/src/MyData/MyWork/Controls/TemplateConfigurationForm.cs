/*
 * Lists the work ticket templates from the template service in a grid and lets the user add, edit
 * or remove them. Add and Edit both open WorkOrderTemplateForm as a modal dialog. Edit passes the
 * template fetched again by its ID, and Add passes null. Remove asks for confirmation and then
 * calls the service. After a dialog that returns OK, and after every removal attempt,
 * LoadTemplates rebinds the grid to a fresh list.
 */
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using MyData.Components.Services;
using MyData.MyWork.Template;

namespace MyData.MyWork.Controls
{
    /// <summary>
    /// The work ticket templates: listed with their category, added and edited in the template
    /// editor (WorkOrderTemplateForm), removed through the template service.
    /// </summary>
    public class TemplateConfigurationForm : XtraForm
    {
        private readonly ITemplateService _templateService;
        private readonly IAssetRegisterService _assetRegisterService;
        private readonly GridView _templatesGridView;

        public TemplateConfigurationForm(ITemplateService templateService, IAssetRegisterService assetRegisterService)
        {
            _templateService = templateService;
            _assetRegisterService = assetRegisterService;
            Text = "Work Ticket Template Configuration";
            Size = new System.Drawing.Size(720, 480);
            StartPosition = FormStartPosition.CenterParent;
            // The grid shows the name, description and asset category description of each
            // template, and double-clicking a row does the same as Edit.
            _templatesGridView = ListGridHelper.AddGrid(this, "templates", false, 0, "TemplateName", "Description", "AssetCategoryDescription");
            ListGridHelper.AddButtons(this,
                ListGridHelper.Button("Close", delegate { Close(); }),
                ListGridHelper.Button("Remove", delegate { RemoveFocusedTemplate(); }),
                ListGridHelper.Button("Edit...", delegate { EditFocusedTemplate(); }),
                ListGridHelper.Button("Add...", delegate { ShowTemplate(false, null); }));
            _templatesGridView.DoubleClick += delegate { EditFocusedTemplate(); };
            LoadTemplates();
        }

        /// <summary>
        /// Null when no row is focused or the grid is empty, which every caller checks before
        /// acting.
        /// </summary>
        private Template.ViewModel.Template FocusedTemplate
        {
            get { return _templatesGridView.GetFocusedRow() as Template.ViewModel.Template; }
        }

        private void LoadTemplates()
        {
            // ToList turns the service result into a list for the grid, and each reload replaces
            // the whole data source.
            _templatesGridView.GridControl.DataSource = _templateService.GetTemplateList().ToList();
        }

        private void ShowTemplate(bool isEditDialog, Template.ViewModel.Template template)
        {
            // The first flag tells the editor whether it updates an existing template (true) or
            // creates one (false). The list is reloaded only when the dialog returns OK, so a
            // cancelled dialog leaves the grid as it was.
            using (var form = new WorkOrderTemplateForm(_templateService, _assetRegisterService, isEditDialog, false, template))
            {
                if (form.ShowDialog(this) == DialogResult.OK) LoadTemplates();
            }
        }

        private void EditFocusedTemplate()
        {
            var template = FocusedTemplate;
            // The editor gets the template as the service returns it for that ID, not the grid's
            // row object.
            if (template != null) ShowTemplate(true, _templateService.GetTemplate(template.ID));
        }

        private void RemoveFocusedTemplate()
        {
            var template = FocusedTemplate;
            if (template == null) return;
            if (XtraMessageBox.Show(this, string.Format("Remove the template '{0}'?", template.TemplateName), Text,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            // A false result from the service is shown as an error, and the list is reloaded
            // either way so the grid matches what is stored.
            if (!_templateService.RemoveTemplate(template.ID))
                XtraMessageBox.Show(this, "The template could not be removed.", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            LoadTemplates();
        }
    }
}
