/*
 * Contract for a form initialized with mapping details that reports validity.
 */
using Cysalix.DataExchange.Core.Util;

namespace Cysalix.DataExchange.Core
{
    public interface IRawPreviewForm
    {
        void Initialize(MappingDetails details);
        bool IsValid { get; }
    }
}
