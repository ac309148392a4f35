/*
 * Factory contract with one method returning an IDomainPreviewForm instance.
 */
namespace Cysalix.DataExchange.Core
{
    public interface IDomainPreviewFormFactory
    {
        IDomainPreviewForm CreateForm();
    }
}
