/*
 * Carries a customer's id, email, first and last names and three phone numbers, all optional, so
 * absent strings arrive null and an absent CustomerID is 0.
 */
using System.Runtime.Serialization;

namespace myDataWebService.Data.SMPContracts
{
    [DataContract(Namespace = "urn://webservices.cysalix.com/Data")]
    public class CustomerContract 
    {

        [DataMember]
        public int CustomerID { get; set; }

        [DataMember]
        public string Email { get; set; }

        [DataMember]
        public string FirstName { get; set; }

        [DataMember]
        public string LastName { get; set; }

        [DataMember]
        public string HomeNumber { get; set; }

        [DataMember]
        public string BusinessNumber { get; set; }

        [DataMember]
        public string MobileNumber { get; set; }
    }
}
