/*
 * Turns the alias pairs read through the injected terminology reader into a single contract. Each
 * key and value goes to SetAliasForEntity in the order the reader yields them, and an empty result
 * gives an empty contract.
 */
using log4net;
using myDataWebService.Data;
using myDataWebService.Engine;

namespace myDataWebService.Services.CustomTerminologyService
{
    internal class CustomTerminologyService
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(CustomTerminologyService));
        private readonly ITerminologyReader _terminologyReader;

        public CustomTerminologyService(ITerminologyReader terminologyReader)
        {
            _terminologyReader = terminologyReader;
        }
        
        /// <summary>
        /// Gets all SMP terminology aliases by entity
        /// </summary>
        /// <returns>Contract holding the alias of each entity</returns>
        internal CustomTerminologyContract GetAllSMPTerminologyContracts()
        {
            var aliases = _terminologyReader.GetSMPEntityAlias();

            var customTerminologyContract = new CustomTerminologyContract();
            foreach (var aliase in aliases)
            {
                customTerminologyContract.SetAliasForEntity(aliase.Key, aliase.Value);
            }

            return customTerminologyContract;
        }
    }
}
