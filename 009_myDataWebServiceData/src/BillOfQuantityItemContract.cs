/*
 * One bill-of-quantities line: a required date and type, optional code, unit and description, and
 * a quantity held as a double that arrives as 0 when absent.
 */
using System;
using System.Runtime.Serialization;

namespace myDataWebService.Data
{
    [DataContract(Namespace = "urn://webservices.cysalix.com/Data")]
    public class BillOfQuantityItemContract
    {
        [DataMember(IsRequired = true)]
        public DateTime Date { get; set; }

        [DataMember(IsRequired = true)]
        public string Type { get; set; }

        [DataMember]
        public string Code { get; set; }

        [DataMember]
        public string Unit { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public double Quantity { get; set; }
    }
}
