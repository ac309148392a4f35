/*
 * Holds the work ticket details kept in a template: free-text details, authorised and QA officer
 * ids, the chosen checklist and its work items.
 */
using System.Collections.Generic;

namespace MyData.MyWork.Template.ViewModel
{
    public class TemplateWorkTicket
    {
        private string workDetails;
        /// <summary>
        /// Officer ids are nullable; null means no officer was chosen.
        /// </summary>
        private int? authorisedOfficer;
        private int? aqOfficer;
        private TemplateCheckListItem checklist;
        /// <summary>
        /// Created empty in the constructor and has no setter, so the reference is never null.
        /// </summary>
        private IList<TemplateWorkItem> workItems;

        public TemplateWorkTicket()
        {
            this.workItems = new List<TemplateWorkItem>();
        }

        public string WorkDetails
        {
            get
            {
                return workDetails;
            }
            set
            {
                workDetails = value;
            }
        }

        public int? AuthorisedOfficer
        {
            get
            {
                return authorisedOfficer;
            }
            set
            {
                authorisedOfficer = value;
            }
        }

        public int? QAOfficer
        {
            get
            {
                return aqOfficer;
            }
            set
            {
                aqOfficer = value;
            }
        }

        public void AddWorkItem(TemplateWorkItem wi)
        {
            workItems.Add(wi);
        }

        /// <summary>
        /// Returns the live list, not a copy, so changes callers make appear in the ticket.
        /// </summary>
        public IList<TemplateWorkItem> WorkItems
        {
            get { return workItems; }
        }

        public TemplateCheckListItem Checklist
        {
            get
            {
                return checklist;
            }
            set
            {
                checklist = value;
            }
        }
    }
}
