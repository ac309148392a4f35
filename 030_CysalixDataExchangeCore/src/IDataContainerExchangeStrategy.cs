/*
 * Contract exposing a data container and pre- and post-exchange hooks that receive mapping
 * details.
 */
namespace Cysalix.DataExchange.Core
{
    public interface IDataContainerExchangeStrategy
    {
        IDataContainer DataContainer { get; }

        void PreExchange(MappingDetails mappingDetails);
        void PostExchange(MappingDetails mappingDetails);
    }
}
