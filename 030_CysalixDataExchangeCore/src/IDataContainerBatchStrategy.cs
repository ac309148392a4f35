/*
 * Extends the exchange strategy contract with batch paging: size and page counters, a HasNextBatch
 * check with Next to advance, and per-batch hooks.
 */
namespace Cysalix.DataExchange.Core
{
    public interface IDataContainerBatchStrategy : IDataContainerExchangeStrategy
    {
        int BatchSize { get; }
        int TotalSize { get; }
        int TotalPage { get; }
        int CurrentPage { get; }

        bool HasNextBatch { get; }
        void Next();

        void PreBatchExchange(MappingDetails mappingDetails);
        void PostBatchExchange(MappingDetails mappingDetails);
    }
}
