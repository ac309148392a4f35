/*
 * Groups bill-of-quantity lines under an optional nullable date and a description.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace myDataWebService.Data
{
    [DataContract(Namespace = "urn://webservices.cysalix.com/Data")]
    public class BillOfQuantityRecordContract
    {
        /// <summary>
        /// Records built in code start with an empty list, but the data contract serializer does
        /// not run constructors, so a payload without BOQItems leaves it null.
        /// </summary>
        public BillOfQuantityRecordContract()
        {
            BOQItems = new List<BillOfQuantityItemContract>();
        }

        [DataMember]
        public DateTime? Date { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public IList<BillOfQuantityItemContract> BOQItems { get; set; }
    }
}
