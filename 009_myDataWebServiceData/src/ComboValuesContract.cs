/*
 * Carries a required field name and its array of values; the class sits in the global namespace,
 * outside the project's namespaces.
 */
using System.Runtime.Serialization;

[DataContract(Namespace = "urn://webservices.cysalix.com/Data")]
public class ComboValuesContract
{
    [DataMember(IsRequired = true)]
    public string FieldName { get; set; }
    
    [DataMember]
    public string[] Values { get; set; }        
}
