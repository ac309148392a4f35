
/*
 * Checks sequence numbers and incident identifiers, returns a temp file string, and validates a
 * graffiti data set against an XSD.
 */
namespace MyData.Components.Graffiti.Interface
{
    public interface IValidateGraffitiFile
    {
        bool ValidSequenceNumber(string seqNumber);
        bool ValidIncidentIdentifier(string incidentIdentifier);
        string TempFile();
        bool ValidateDataSetAgainstXsd(string xsdPath, GoodbyeGraffitiDataSet graffitiDataSet, IFilePathService filePathService);
    }
}
