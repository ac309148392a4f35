/*
 * Runs the transform batch by batch. While the source strategy reports another batch, it advances
 * to that batch and runs the source's pre-batch hook. It then copies every table mapping through
 * the base class and runs the post-batch hook.
 */
namespace Cysalix.DataExchange.Core
{
    public sealed class BatchTransformationDetails : TransformationDetails
    {
        private readonly IDataContainerBatchStrategy _sourceStrategy;
        public BatchTransformationDetails(IDataContainerBatchStrategy sourceStrategy, IDataContainerExchangeStrategy targetStrategy) : base(sourceStrategy, targetStrategy)
        {
            _sourceStrategy = sourceStrategy;
        }

        protected override void PerformTransform()
        {
            // Transform calls this once, so the outer PreExchange and PostExchange hooks wrap all
            // batches together, not each batch.
            while (_sourceStrategy.HasNextBatch)
            {
                _sourceStrategy.Next();
                preBatchTransform();
                base.PerformTransform();
                postBatchTransform();
            }
        }

        private void preBatchTransform()
        {
            _sourceStrategy.PreBatchExchange(MappingDetails);
        }

        private void postBatchTransform()
        {
            _sourceStrategy.PostBatchExchange(MappingDetails);
        }
    }
}
