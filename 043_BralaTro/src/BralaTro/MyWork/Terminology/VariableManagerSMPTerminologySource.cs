/*
 * Supplies configurable names for six maintenance planning terms. The constructor asks the
 * variable manager service once for six keys. These are the same strings named in the RegisterKey
 * attributes, and whatever values come back are kept in private fields. Each property returns its
 * stored value, or a fixed English default when nothing was stored or the stored value is empty.
 * The lookup happens only at construction, so a term changed later is seen only by a new instance.
 */
using System.Collections.Generic;
using Cysalix.Data.Database.XPO.Entity;
using Cysalix.Plugin;
using DevExpress.Xpo;
using MyData.Components.Services;

namespace MyData.MyWork.Terminology
{
    [RegisterKey("Terminology.SMP.StrategicMaintenancePlanning", "Terminology - Strategic Maintenance Planning",false, false, IsInternal = true)]
    [RegisterKey("Terminology.SMP.CustomerRequest", "Terminology - Customer Request", false, false, IsInternal = true)]
    [RegisterKey("Terminology.SMP.WorkTicket", "Terminology - Work Ticket", false, false, IsInternal = true)]
    [RegisterKey("Terminology.SMP.WorkItem", "Terminology - Work Item", false, false, IsInternal = true)]
    [RegisterKey("Terminology.SMP.Inspection", "Terminology - Inspection", false, false, IsInternal = true)]
    [RegisterKey("Terminology.SMP.InspectionItem", "Terminology - Inspection Item", false, false, IsInternal = true)]
    public class VariableManagerSMPTerminologySource : ISMPTerminologySource
    {
        /// <summary>
        /// Each field stays null when its key is missing from the returned dictionary. The matching
        /// property treats null and empty alike and falls back to its default.
        /// </summary>
        private string _smpCustomTerm;
        private string _customerRequestCustomTerm;
        private string _workTicketCustomTerm;
        private string _workItemCustomTerm;
        private string _inspectionCustomTerm;
        private string _inspectionItemCustomTerm;



        public VariableManagerSMPTerminologySource(IVariableManagerService variableManagerService)
        {
            // A single GetValues call fetches all six keys. Renaming a key means changing it in
            // three places: here, in the matching ContainsKey check and indexer, and in the
            // RegisterKey attribute. Otherwise the stored term is never found.
            Dictionary<string, string> smpTerms = variableManagerService.GetValues(new[] {
                "Terminology.SMP.StrategicMaintenancePlanning",
                 "Terminology.SMP.CustomerRequest",
                "Terminology.SMP.WorkTicket",
                "Terminology.SMP.WorkItem",
                  "Terminology.SMP.Inspection",
                "Terminology.SMP.InspectionItem"});

            // ContainsKey guards each read because the dictionary indexer would throw for a key
            // the service left out.
            if (smpTerms.ContainsKey("Terminology.SMP.StrategicMaintenancePlanning"))
            {
                _smpCustomTerm = smpTerms["Terminology.SMP.StrategicMaintenancePlanning"];
            }
            if (smpTerms.ContainsKey("Terminology.SMP.CustomerRequest"))
            {
                _customerRequestCustomTerm = smpTerms["Terminology.SMP.CustomerRequest"];
            }
            if (smpTerms.ContainsKey("Terminology.SMP.WorkTicket"))
            {
                _workTicketCustomTerm = smpTerms["Terminology.SMP.WorkTicket"];
            }
            if (smpTerms.ContainsKey("Terminology.SMP.WorkItem"))
            {
                _workItemCustomTerm = smpTerms["Terminology.SMP.WorkItem"];
            }
            if (smpTerms.ContainsKey("Terminology.SMP.Inspection"))
            {
                _inspectionCustomTerm = smpTerms["Terminology.SMP.Inspection"];
            }
            if (smpTerms.ContainsKey("Terminology.SMP.InspectionItem"))
            {
                _inspectionItemCustomTerm = smpTerms["Terminology.SMP.InspectionItem"];
            }
        }

        #region ISMPTerminologySource Members

        /// <summary>
        /// Example: a stored value "Asset Planning" is returned as is, while a missing or empty
        /// value yields "Strategic Maintenance Planning". The five properties below follow the same
        /// rule with their own defaults.
        /// </summary>
        public string StrategicMaintenancePlanning
        {
            get
            {
                if (!string.IsNullOrEmpty(_smpCustomTerm))
                {
                    return _smpCustomTerm;
                }
                return "Strategic Maintenance Planning";
            }
        }

        public string CustomerRequest 
        {
            get
            { 
                if (!string.IsNullOrEmpty(_customerRequestCustomTerm))
                {
                    return _customerRequestCustomTerm;
                }
                return "Customer Request";
            }
        }

        public string WorkTicket 
        {
            get
            { 
                if (!string.IsNullOrEmpty(_workTicketCustomTerm))
                {
                    return _workTicketCustomTerm;
                }
                return "Work Ticket";
            }
        }

        public string WorkItem 
        {
            get
            { 
                if (!string.IsNullOrEmpty(_workItemCustomTerm))
                {
                    return _workItemCustomTerm;
                }
                return "Work Item";
            }
        }

        public string Inspection
        {
            get
            {
                if (!string.IsNullOrEmpty(_inspectionCustomTerm))
                {
                    return _inspectionCustomTerm;
                }
                return "Inspection";
            }
        }

        public string InspectionItem 
        {
            get
            { 
                if (!string.IsNullOrEmpty(_inspectionItemCustomTerm))
                {
                    return _inspectionItemCustomTerm;
                }
                return "Inspection Item";
            }
        }
        #endregion
    }

}
