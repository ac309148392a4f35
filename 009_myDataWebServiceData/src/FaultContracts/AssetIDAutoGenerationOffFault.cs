/*
 * Fault detail naming a category; the parameterless constructor leaves CategoryIdentifier null,
 * and the other chains to it before filling it in.
 */
using System.Runtime.Serialization;

namespace myDataWebService.Data.FaultContracts
{
    [DataContract]
    public class AssetIDAutoGenerationOffFault 
    {
        public AssetIDAutoGenerationOffFault()
        {
        }

        public AssetIDAutoGenerationOffFault(string categoryIdentifier) : this()
        {
            CategoryIdentifier = categoryIdentifier;
        }

        [DataMember]
        public string CategoryIdentifier
        {
            get;
            set;
        }
    }
}
