/*
 * Describes one search condition: a field name, an operator from SearchOperatorsContract and a
 * value; all three must be present when deserialized.
 */
using System.Runtime.Serialization;

namespace myDataWebService.Data
{
    [DataContract(Namespace = Constants.WEBSERVICE_DATACONTRACT_NAMESPACE)]
    public class SearchTermsContract
    {
        #region Constructors

            public SearchTermsContract(string fieldName, SearchOperatorsContract searchOperatorContract, object fieldValue)
            {
                FieldName = fieldName;
                SearchOperatorContract = searchOperatorContract;
                FieldValue = fieldValue;
            }

        #endregion

            #region Members
            [DataMember(IsRequired = true)]
            public string FieldName { get; set; }

            [DataMember(IsRequired = true)]
            public SearchOperatorsContract SearchOperatorContract { get; set; }

            /// <summary>
            /// Typed as object, so its runtime type travels with it and must be a primitive or a
            /// declared known type for serialization to succeed.
            /// </summary>
            [DataMember(IsRequired = true)]
            public object FieldValue { get; set; }


            #endregion
    }
}
