/*
 * Fault detail carrying one category identifier, supplied either through the constructor or by
 * setting the property.
 */
using System.Runtime.Serialization;

namespace myDataWebService.Data.FaultContracts
{
    [DataContract]
    public class CategoryNotFoundFault
    {
        public CategoryNotFoundFault() { }

        public CategoryNotFoundFault(string categoryIdentifier) : this()
        {
            this.CategoryIdentifier = categoryIdentifier;
        }

        [DataMember]
        public string CategoryIdentifier { get; set; }
    }
}
