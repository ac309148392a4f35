/*
 * Fault detail that identifies a work item by its identifier and by its attached category
 * identifier, both stored in explicit backing fields.
 */
using System.Runtime.Serialization;

namespace myDataWebService.Data.FaultContracts
{
    [DataContract]
    public class WorkItemNotFoundFault
    {
        private string _workItemAttachedCategoryIdentifier;
        private string _workItemIdentifier;

        public WorkItemNotFoundFault()
        {
        }

        public WorkItemNotFoundFault(string workItemAttachedCategoryIdentifier, string workItemIdentifier) : this()
        {
            _workItemAttachedCategoryIdentifier = workItemAttachedCategoryIdentifier;
            _workItemIdentifier = workItemIdentifier;
        }

        /// <summary>
        /// DataMember sits on the properties and not on the fields, so the serializer reads and
        /// writes through these accessors and uses the property names as element names.
        /// </summary>
        [DataMember]
        public string WorkItemAttachedCategoryIdentifier
        {
            get { return _workItemAttachedCategoryIdentifier; }
            set { _workItemAttachedCategoryIdentifier = value; }
        }

        [DataMember]
        public string WorkItemIdentifier
        {
            get { return _workItemIdentifier; }
            set { _workItemIdentifier = value; }
        }
    }
}
