/*
 * Supplies the data-exchange preview dialog, returning a new DomainPreviewForm on each CreateForm
 * call.
 */
using Cysalix.DataExchange.Core;

namespace MyData.Components.AssetRegister.DataExchange
{
    public class DomainPreviewFactory : IDomainPreviewFormFactory
    {
        public IDomainPreviewForm CreateForm()
        {
            return new DomainPreviewForm();
        }
    }
}
