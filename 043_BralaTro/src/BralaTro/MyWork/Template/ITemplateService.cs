/*
 * Service contract for work templates: create, update and remove report success as a bool, single
 * lookups go by template ID, and lists can be narrowed by template type and optionally by an asset
 * category identifier.
 */
using System.Collections.Generic;
using MyData.MyWork.Entity;
using MyData.MyWork.Entity.XPO;
using MyData.MyWork.Template.ViewModel;

namespace MyData.MyWork.Template
{
    public interface ITemplateService
    {
        bool CreateTemplate(ViewModel.Template template);
        /// <summary>
        /// Returns the WorkTicketTemplate type from the entity namespaces, unlike GetTemplate,
        /// which returns the view model.
        /// </summary>
        WorkTicketTemplate GetTemplateData(int templateId);
        bool RemoveTemplate(int templateId);
        bool UpdateTemplate(ViewModel.Template template);
        IEnumerable<ViewModel.Template> GetTemplateList();
        IEnumerable<ViewModel.Template> GetTemplatesByWorkOrderType(TemplateType tt);
        IEnumerable<ViewModel.Template> GetTemplatesByWorkOrderType(TemplateType tt, string assetCategoryIdentifier);
        ViewModel.Template GetTemplate(int templateId);
    }
}
