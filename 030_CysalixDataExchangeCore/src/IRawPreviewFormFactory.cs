/*
 * Factory contract with one method returning an IRawPreviewForm instance.
 */
namespace Cysalix.DataExchange.Core
{
    public interface IRawPreviewFormFactory
    {
        IRawPreviewForm CreateForm();
    }
}
