/*
 * Turns the SMP terminology supplied by the injected source into a dictionary of aliases keyed by
 * fixed terminology strings.
 */
using System.Collections.Generic;
using log4net;
using MyData.MyWork.Terminology;
using myDataWebService.Data;
using myDataWebService.Engine.TerminologySource;

namespace myDataWebService.Engine
{
    public class TerminologyReader : ITerminologyReader
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof (TerminologyReader));

        private readonly ITerminologySource _terminologySource;

        public TerminologyReader(ITerminologySource terminologySource)
        {
            _terminologySource = terminologySource;
        }

        /// <summary>
        /// Each read goes back to the terminology source and does not store the result here.
        /// </summary>
        public ISMPTerminologySource SMPTerminologySource
        {
            get { return _terminologySource.GetSMPTerminologySource(); }
        }

        public Dictionary<string, string> GetSMPEntityAlias()
        {
            // There are six fixed keys, each paired with the matching SMP term. Building the
            // dictionary reads SMPTerminologySource six times, so the source is asked six times
            // per call.
            return new Dictionary<string, string>
                   {
                       {"Terminology.SMP.CustomerRequest", SMPTerminologySource.CustomerRequest},
                       {"Terminology.SMP.Inspection", SMPTerminologySource.Inspection},
                       {"Terminology.SMP.InspectionItem", SMPTerminologySource.InspectionItem},
                       {"Terminology.SMP.StrategicMaintenancePlanning", SMPTerminologySource.StrategicMaintenancePlanning},
                       {"Terminology.SMP.WorkTicket", SMPTerminologySource.WorkTicket},
                       {"Terminology.SMP.WorkItem", SMPTerminologySource.WorkItem}
                   };
        }
    }
}
