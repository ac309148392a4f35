/*
 * Holds one parsed row of a reference-number import: the sequence number that identifies an
 * existing graffiti record, the incident identifier to store on it, and an optional external id.
 */
using System;

namespace MyData.Components.Graffiti
{
    public class GraffitiImportFile
    {
        public GraffitiImportFile(int sequenceNumber, long incidentIdentifier, string externalId)
        {
            SequenceNumber = sequenceNumber;
            IncidentIdentifier = incidentIdentifier;
            ExternalId = externalId;
        }

        public GraffitiImportFile(int sequenceNumber, long incidentIdentifier)
        {
            SequenceNumber = sequenceNumber;
            IncidentIdentifier = incidentIdentifier;            
        }

        public Int32 SequenceNumber { get; private set; }
        public string ExternalId { get; private set; }
        public Int64 IncidentIdentifier { get; private set; }
    }
}
