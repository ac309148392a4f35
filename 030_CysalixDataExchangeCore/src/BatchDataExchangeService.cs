/*
 * Wraps a batch transformation built from a source and a target batch strategy, and runs it
 * through one Transform call that simply forwards to the stored transformation details.
 */
namespace Cysalix.DataExchange.Core
{
    public class BatchDataExchangeService
    {
        private readonly ITransformationDetails _transformationDetails;

        public BatchDataExchangeService(BatchTransformationDetails transformationDetails)
        {
            _transformationDetails = transformationDetails;
        }

        public BatchDataExchangeService(IDataContainerBatchStrategy sourceStrategy, IDataContainerBatchStrategy targetStrategy) : this(new BatchTransformationDetails(sourceStrategy, targetStrategy))
        {
        }

        public void Transform()
        {
            _transformationDetails.Transform();
        }
    }
}
