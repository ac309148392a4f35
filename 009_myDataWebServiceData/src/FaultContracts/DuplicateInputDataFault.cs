/*
 * Fault detail listing column names from the input, exposed as a get-only property over a list
 * that the constructor creates.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace myDataWebService.Data.FaultContracts
{
    [DataContract]
    public class DuplicateInputDataFault
    {
        private readonly List<string> invalidColumns;

        public DuplicateInputDataFault()
        {
            invalidColumns = new List<string>();
        }

        /// <summary>
        /// Chains to the parameterless constructor so the list exists before the names are copied
        /// into it.
        /// </summary>
        public DuplicateInputDataFault(IEnumerable<string> invalidColumns) : this()
        {
            this.invalidColumns.AddRange(invalidColumns);
        }

        [DataMember]
        public List<string> DuplicateInputColumns
        {
            get
            {
                return invalidColumns;
            }
        }
    }
}
