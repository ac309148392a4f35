/*
 * Fault detail with a message and an expiry date. Each constructor sets only what it takes, so
 * ExpiryDate stays DateTime.MinValue unless the three-argument form or the property supplies it.
 */
using System;
using System.Runtime.Serialization;

namespace myDataWebService.Data.FaultContracts
{
    [DataContract]
    public class InvalidLicenseFault
    {
        public InvalidLicenseFault()
        {
        }

        public InvalidLicenseFault(string message)
        {
            Message = message;
        }

        public InvalidLicenseFault(string message, DateTime expiryDate)
        {
            Message = message;
            ExpiryDate = expiryDate;
        }

        [DataMember]
        public string Message
        {
            get;
            set;
        }

        [DataMember]
        public DateTime ExpiryDate
        {
            get;
            set;
        }
    }
}
