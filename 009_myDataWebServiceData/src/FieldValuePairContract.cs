/*
 * Pairs a field name with a value of any type; both elements must be present when the pair is
 * deserialized.
 */
using System.Runtime.Serialization;

namespace myDataWebService.Data
{
    [DataContract(Namespace = Constants.WEBSERVICE_DATACONTRACT_NAMESPACE)]
    public class FieldValuePairContract
    {
        #region Constructors

        public FieldValuePairContract(string fieldName, object fieldValue)
        {
            FieldName = fieldName;
            FieldValue = fieldValue;
        }

        #endregion

        #region Members

        [DataMember(IsRequired = true)]
        public string FieldName { get; set; }

        /// <summary>
        /// Typed as object, so the serializer writes the runtime type with the value, and that type
        /// must be a primitive or a declared known type.
        /// </summary>
        [DataMember(IsRequired = true)]
        public object FieldValue { get; set; }

        #endregion
    }
}
