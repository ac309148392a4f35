/*
 * Persistent XPO link record that attaches one TemplateType to one WorkTicketTemplate, which lets
 * a template carry many types through its aggregated TemplateTypes collection.
 */
using System;
using DevExpress.Xpo;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using MyData.Components;
using MyData.MyWork.Entity.XPO;
using System.Drawing.Design;
using System.Windows.Forms.Design;

namespace MyData.MyWork.Entity.XPO {
    [HasSelfValidation]
    public class WorkTicketTemplateType : MyWorkBaseObject
    {
        private WorkTicketTemplate workTicketTemplate;
        private TemplateType templateType;

        public WorkTicketTemplateType(UnitOfWork unitOfWork) : base(unitOfWork) { }

        /// <summary>
        /// The association name must match the one on WorkTicketTemplate.TemplateTypes. Setting
        /// this adds the link to that template's collection, and the link is deleted when its
        /// template is.
        /// </summary>
        [Association("WorkTicketTemplateWorkTicketTemplateTypes")]
        public WorkTicketTemplate WorkTicketTemplate
        {
           get
            {
                return workTicketTemplate;
            }
            set
            {
                SetPropertyValue("WorkTicketTemplate", ref workTicketTemplate, value);
            }
        }

        [DisplayName("Template Type")]
        public TemplateType TemplateType
        {
           get
            {
                return templateType;
            }
            set
            {
                SetPropertyValue("TemplateType", ref templateType, value);
            }
        }

    }
}
