/*
 * Carries a PivotChartReportProfile to event handlers; the profile is set once in the constructor
 * and exposed read-only.
 */
using System;

namespace Cysalix.Controls.PivotTableChartIntegration {
    public class PivotReportResultEventArgs : EventArgs {
        PivotChartReportProfile profile;
        public PivotReportResultEventArgs(PivotChartReportProfile profile) {
            this.profile = profile;
        }
        public PivotChartReportProfile Profile { get { return profile; } }
    }
}
