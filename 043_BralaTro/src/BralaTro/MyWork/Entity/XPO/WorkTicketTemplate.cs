/*
 * Persistent XPO record describing a reusable work ticket template: name, description, asset
 * category, free-text work details, officer ids and an optional checklist. Three collections hang
 * off it. Template types and work item templates are both aggregated, so the template owns them,
 * while the associated preventive maintenance programs are not aggregated. Officer ids are stored
 * as integers, and the authorized officer's display name is looked up on demand rather than
 * stored.
 */
using System.Windows.Forms;
using DevExpress.Xpo;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using MyData.Components.Contact;
using MyData.MyWork.Entity.XPO;
using System;
using System.Windows.Forms.Design;
using DevExpress.Data.Filtering;
using MyData.MyWork.Modules.PreventativeMaintenance.Entity.Xpo;
using MyData.Components;
using MyData.Controls;
using Cysalix.Data;
using MyData.Components.Services;
using DevExpress.Xpo.DB;

namespace MyData.MyWork.Entity.XPO {
    [HasSelfValidation]
    public class WorkTicketTemplate : MyWorkBaseObject
    {
        
        private string assetCategory;
        private string description;
        private string templateName;
        private Nullable<Int32> authorizedOfficerId;
        private Nullable<Int32> qaOfficerId;
        private string workDetails;
        private Checklist checklist;

        public WorkTicketTemplate(UnitOfWork unitOfWork) : base(unitOfWork) { }

        [DisplayName("Template Name")]
        public string TemplateName
        {
            get { return templateName; }
            set{SetPropertyValue("TemplateName", ref templateName, value);}
        }

        [DisplayName("Description")]
        public string Description
        {
            get { return description; }
            set { SetPropertyValue("Description", ref description, value); }
        }

        [DisplayName("Asset Category")]
        public string AssetCategory
        {
            get { return assetCategory; }
            set { SetPropertyValue("AssetCategory", ref assetCategory, value); }
        }

        /// <summary>
        /// Size(-1) maps the column to unlimited length, so long work details are not cut at the
        /// default string size.
        /// </summary>
        [DisplayName("Work Details")]
        [Size(-1)]
        public string WorkDetails
        {
            get { return workDetails; }
            set { SetPropertyValue("WorkDetails", ref workDetails, value); }
        }

        /// <summary>
        /// Computed on read and never written to the database; it has no setter.
        /// </summary>
        [NonPersistent]
        [Delayed]
        [DisplayName("Authorized Officer Name")]
        public string AuthorizedOfficerName
        {
            get
            {
                // A null id returns null without any lookup. Otherwise the id is passed as text,
                // so 42 becomes "42", and a missing contact record also yields null. Each read
                // repeats the lookup through the shared locator instance.
                if (AuthorizedOfficerId == null) return null;
                var record = MyDataContactLocator.Instance.FindRecordById(AuthorizedOfficerId.ToString());
                return record != null ? record.FullName : null;
            }
        }

        [DisplayName("Authorized Officer ID")]
        public Nullable<Int32> AuthorizedOfficerId
        {
            get { return authorizedOfficerId; }
            set { SetPropertyValue("AuthorizedOfficerId", ref authorizedOfficerId, value); }
        }

        [DisplayName("QA Officer ID")]
        public Nullable<Int32> QAOfficerId
        {
            get { return qaOfficerId; }
            set { SetPropertyValue("QAOfficerId", ref qaOfficerId, value); }
        }

        [DisplayName("Checklist")]
        public Checklist Checklist
        {
            get { return checklist; }
            set { SetPropertyValue("Checklist", ref checklist, value); }
        }

        /// <summary>
        /// Aggregated, so the template owns these link records and XPO deletes them together with
        /// the template; the other end is WorkTicketTemplateType.WorkTicketTemplate.
        /// </summary>
        [DisplayName("Template Types")]
        [Association("WorkTicketTemplateWorkTicketTemplateTypes", typeof(WorkTicketTemplateType))]
        [Aggregated]
        public XPCollection<WorkTicketTemplateType> TemplateTypes
        {
            get { return GetCollection<WorkTicketTemplateType>("TemplateTypes"); }
        }

        /// <summary>
        /// The same ownership rule applies to work items, paired with
        /// WorkItemTemplate.WorkTicketTemplate.
        /// </summary>
        [DisplayName("Work Item Templates")]
        [Association("WorkTicketTemplateWorkItemTemplates", typeof(WorkItemTemplate))]
        [Aggregated]
        public XPCollection<WorkItemTemplate> WorkItemTemplates
        {
            get { return GetCollection<WorkItemTemplate>("WorkItemTemplates"); }
        }

        /// <summary>
        /// Not aggregated, so deleting a template does not delete the programs linked to it.
        /// </summary>
        [Association("AssociatedPMPrograms-Template")]
        [DisplayName("Associated PM Programs")]
        public XPCollection<PreventativeMaintenanceProgram> AssociatedPmPrograms
        {
            get { return GetCollection<PreventativeMaintenanceProgram>("AssociatedPmPrograms"); }
        }
    }
}
