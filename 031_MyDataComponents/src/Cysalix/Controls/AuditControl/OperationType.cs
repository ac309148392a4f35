using System.ComponentModel;

namespace Cysalix.Controls.AuditControl
{
    /// <summary>
    /// Each member's Description text is the label written to the audit trail, so renaming a member
    /// does not change the stored label, but editing a Description does.
    /// </summary>
    public enum OperationType
    {
        /// <summary>
        /// Capital works operationType used for an audit trail
        /// </summary>
        [Description("In-Year Treatments")]
        CapitalWorks,
        /// <summary>
        /// Impairment  operationType used for an audit trail
        /// </summary>
        [Description("Impair")]
        Impairment,
        /// <summary>
        /// Split operationType used for an audit trail
        /// </summary>
        [Description("Split")]
        Split,
        /// <summary>
        /// Merge Operation Type used for an audit trail
        /// </summary>
        [Description("Merge")]
        Merge,
        /// <summary>
        /// ReviveAsset Operation Type used for audit trail
        /// </summary>
        [Description("Revive Asset")]
        ReviveAsset,
        /// <summary>
        /// Revaluation operationType used for audit
        /// </summary>
        [Description("Update Valuation Component")]
        ValuationComponent
    }
}
