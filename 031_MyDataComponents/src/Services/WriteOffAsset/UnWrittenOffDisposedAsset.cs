using Microsoft.Practices.EnterpriseLibrary.Validation;
using MyData.Components.AssetDisposal;

namespace MyData.Components.Services.WriteOffAsset
{
    /// <summary>
    /// A disposed asset the write-off refused, with the reasons why.
    /// </summary>
    public class UnWrittenOffDisposedAsset
    {
        public UnWrittenOffDisposedAsset(DisposedAsset disposedAsset, ValidationResults reason)
        {
            DisposedAsset = disposedAsset;
            Reason = reason;
        }

        public DisposedAsset DisposedAsset { get; private set; }

        public ValidationResults Reason { get; private set; }
    }
}
