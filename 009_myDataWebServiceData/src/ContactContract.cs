/*
 * Holds a contact's id, first and last names and code, and formats the names for display.
 */
using System.Runtime.Serialization;

namespace myDataWebService.Data
{
    [DataContract(Namespace = "urn://webservices.cysalix.com/Data")]
    public class ContactContract
    {
        [DataMember]
        public string ID { get; set; }

        [DataMember]
        public string FirstName { get; set; }

        [DataMember]
        public string LastName { get; set; }

        [DataMember]
        public string Code { get; set; }

        /// <summary>
        /// Gives "Smith, Ann" when both names are set, LastName as it stands when FirstName is null
        /// or empty, and FirstName alone when only it is set.
        /// </summary>
        public override string ToString()
        {
            if (!string.IsNullOrEmpty(FirstName) && !string.IsNullOrEmpty(LastName))
            {
                return LastName + ", " + FirstName;
            }

            if (string.IsNullOrEmpty(FirstName))
            {
                return LastName;
            }

            if (!string.IsNullOrEmpty(LastName))
            {
                return string.Empty;
            }

            return FirstName;
        }
    } 
}
