#region using declarations

using System.Collections.Generic;

using Cysalix.Controls.AuditControl;

using MyData.Components.AssetRegister;

#endregion


namespace MyData.Components.AssetImpair.Service
{
    /// <summary>
    /// Carries the per-component impairment inputs and the audit entry from the presenter to
    /// ImpairmentService.Impair.
    /// </summary>
    public class ImpairmentContext : IImpairmentContext
    {
        #region IImpairContext Members

        /// <summary>
        /// Gets or sets the impair Component data.
        /// </summary>
        /// <value>The impair Component data.</value>
        public Dictionary<ValuationComponentDescriptor, IImpairData> ImpairComponentData { get; set; }

        /// <summary>
        /// Gets or sets the asset audit view model.
        /// </summary>
        /// <value>The asset audit view model.</value>
        public IAuditViewModel AssetAuditViewModel { get; set; }

        #endregion
    }
}
