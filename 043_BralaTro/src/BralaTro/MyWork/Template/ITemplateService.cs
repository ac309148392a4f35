using System.Collections.Generic;
using BralaTro.MyWork.Entity;
using BralaTro.MyWork.Entity.XPO;
using BralaTro.MyWork.Template.ViewModel;

namespace BralaTro.MyWork.Template
{
    public interface ITemplateService
    {
        /// <summary>
        /// Create, update and remove report success or failure as a bool rather than throwing.
        /// </summary>
        bool CreateTemplate(ViewModel.Template template);
        WorkTicketTemplate GetTemplateData(int templateId);
        bool RemoveTemplate(int templateId);
        bool UpdateTemplate(ViewModel.Template template);
        IEnumerable<ViewModel.Template> GetTemplateList();
        /// <summary>
        /// The overload with an asset category identifier narrows the templates returned for the
        /// same TemplateType.
        /// </summary>
        IEnumerable<ViewModel.Template> GetTemplatesByWorkOrderType(TemplateType tt);
        IEnumerable<ViewModel.Template> GetTemplatesByWorkOrderType(TemplateType tt, string assetCategoryIdentifier);
        ViewModel.Template GetTemplate(int templateId);
    }
}
