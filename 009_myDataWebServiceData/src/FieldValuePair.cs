/*
 * Couples a required field name with a value typed as object; the serializer records the value's
 * runtime type, so both sides must recognise it.
 */
using System.Runtime.Serialization;

namespace myDataWebService.Data
{
    [DataContract(Namespace = "urn://webservices.cysalix.com/Data")]
    public class FieldValuePair
    {
        public FieldValuePair(string fieldName, object fieldValue)
        {
            FieldName = fieldName;
            FieldValue = fieldValue;
        }

        [DataMember(IsRequired = true)]
        public string FieldName { get; set; }
        [DataMember(IsRequired = true)]
        public object FieldValue { get; set; }
    }
}
