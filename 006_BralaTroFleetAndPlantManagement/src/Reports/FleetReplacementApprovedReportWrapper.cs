using System;
using System.Data;
using Cysalix.Common.Util;
using MyData.FleetAndPlantManagement.Modules;

namespace MyData.FleetAndPlantManagement.Reports
{
    /// <summary>
    /// A fleet unit whose replacement is approved: its register row with the replacement budget,
    /// the estimated trade-in and the proposed date of sale.
    /// </summary>
    public class FleetReplacementApprovedReportWrapper : FleetAsset
    {
        /// <summary>The report's own columns, after the common fleet columns.</summary>
        public static readonly string[] REPORT_COLUMN_LIST =
        {
            FleetRecordConstants.COLUMN_NAME_REPLACEMENT_BUD,
            FleetRecordConstants.COLUMN_NAME_ESTIMATE_TRADEIN,
            FleetRecordConstants.COLUMN_NAME_PROPOSED_SOLD,
            FleetRecordConstants.COLUMN_NAME_REPLACEMENT_COMMENTS
        };

        public FleetReplacementApprovedReportWrapper(DataRow fleetRow) : base(fleetRow)
        {
            replacementBud = FleetReplacementProgramReportItemWrapper.ReadDouble(fleetRow, FleetRecordConstants.COLUMN_NAME_REPLACEMENT_BUD);
            estTradein = FleetReplacementProgramReportItemWrapper.ReadDouble(fleetRow, FleetRecordConstants.COLUMN_NAME_ESTIMATE_TRADEIN);
            proposeddateSold = FleetReplacementProgramReportItemWrapper.ReadDate(fleetRow, FleetRecordConstants.COLUMN_NAME_PROPOSED_SOLD);
            replacementComments = fleetRow.GetPropertyValue<string>(FleetRecordConstants.COLUMN_NAME_REPLACEMENT_COMMENTS);
        }

        public double? replacementBud { get; private set; }
        public double? estTradein { get; private set; }
        public DateTime? proposeddateSold { get; private set; }
        public string replacementComments { get; private set; }
    }
}
