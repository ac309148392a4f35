/*
 * Fault detail that lists column names; the parameterless constructor creates the backing list,
 * and the other overload chains to it before it copies the names in.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace myDataWebService.Data.FaultContracts
{
    [DataContract]
    public class InvalidColumnFault
    {
        private readonly List<string> invalidColumns;

        public InvalidColumnFault()
        {
            invalidColumns = new List<string>();
        }

        public InvalidColumnFault(IEnumerable<string> invalidColumns) : this()
        {
            this.invalidColumns.AddRange(invalidColumns);
        }

        [DataMember]
        public List<string> InvalidColumns
        {
            get
            {
                return invalidColumns;
            }
        }
    }
}
