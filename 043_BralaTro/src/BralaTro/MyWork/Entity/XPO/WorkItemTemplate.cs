/*
 * Persistent XPO record for one work item inside a work ticket template. It holds a defect item, a
 * work activity, an optional estimated quantity and an optional contact id. Each item belongs to
 * one WorkTicketTemplate through a paired association, and the owning template aggregates its
 * items.
 */
using System;
using DevExpress.Xpo;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

namespace MyData.MyWork.Entity.XPO {
    [HasSelfValidation]
    public class WorkItemTemplate : MyWorkBaseObject {

        private ChecklistDefectItem checklistDefectItem;
        private WorkActivity workActivity;
        private Nullable<Double> estimatedQuantity;
        private Nullable<Int32> contact;

        private WorkTicketTemplate workTicketTemplate;

        public WorkItemTemplate(UnitOfWork unitOfWork) : base(unitOfWork) { }

        /// <summary>
        /// Paired by name with WorkTicketTemplate.WorkItemTemplates, so assigning a template here
        /// also places this item in that template's collection.
        /// </summary>
        [Association("WorkTicketTemplateWorkItemTemplates")]
        public WorkTicketTemplate WorkTicketTemplate {
           get {
                return workTicketTemplate;
            }
            set {
                SetPropertyValue("WorkTicketTemplate", ref workTicketTemplate, value);
            }
        }
    
        [DisplayName("Defect Item")]
        public ChecklistDefectItem ChecklistDefectItem {
            get { return checklistDefectItem; }
            set { SetPropertyValue("ChecklistDefectItem", ref checklistDefectItem, value); }
        }

        [DisplayName("Work Activity")]
        public WorkActivity WorkActivity {
            get { return workActivity; }
            set { SetPropertyValue("WorkActivity", ref workActivity, value); }
        }

        [DisplayName("Estimated Quantity")]
        public Nullable<Double> EstimatedQuantity {
            get { return estimatedQuantity; }
            set { SetPropertyValue("EstimatedQuantity", ref estimatedQuantity, value); }
        }

        /// <summary>
        /// Stored as a raw integer id, not as a reference to a contact object; null means no
        /// contact.
        /// </summary>
        [DisplayName("Contact ID")]
        public Nullable<Int32> Contact
        {
           get { return contact; }
           set { SetPropertyValue("Contact", ref contact, value); }
        }     
    }
}
