/*
 * Queues one UPDATE statement that shifts conditionScore on ValuationPatternStates by an amount
 * read from ParameterState. Only valuation patterns whose combination state has Result '100' are
 * changed.
 */
using System;
using MyData.Components.Patch;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.SPIPatches
{
    class NormaliseSPI0000MigrateSeverityTo0Or1 : SqlPatch
    {
        #region IPatch Members

        public override Guid ID
        {
            get { return new Guid("{CBA3278D-5FD5-4FA1-BCAF-8DDA803C865B}"); }
        }

        public override string Description
        {
            get {return "Service Potential Index Upgrade 0000 - Migrate Severity to 0 or start numeric condition";}
        }

        public NormaliseSPI0000MigrateSeverityTo0Or1()
        {
            IgnoreError = false;
            // The inner query finds each pattern's value as follows: the whole value if ISNUMERIC
            // accepts it, else its first character if that passes ISNUMERIC, else 0, and a NULL
            // value counts as '0'. The new score is the old score minus 1 plus that amount.
            // Examples: a score of 5 with value '3' becomes 7; with value '2a' the value counts as
            // 2, so it becomes 6; with value 'x' it becomes 4.
            SqlQueryCommand.Add("UPDATE pl\r\n" +
                        "                        SET [conditionScore] = ([conditionScore] -1 + a.indexAmount)\r\n" +
                        "                      FROM [dbo].[ValuationPatternStates] pl inner JOIN \r\n" +
                        "\r\n" +
                        "                     (SELECT       vps.valuationPatternID, CASE WHEN ISNUMERIC(ps.Value) = 1 THEN CAST(ps.Value AS float) WHEN ISNUMERIC(left(ISNULL(ps.Value,'0'),1)) = 1 THEN left(ISNULL(ps.Value,'0'),1) ELSE 0 END as indexAmount\r\n" +
                        "                    FROM            dbo.CombinationState AS cs INNER JOIN\r\n" +
                        "                                             dbo.ValuationPatternStates AS vps INNER JOIN\r\n" +
                        "                                             dbo.ValuationPatterns AS vp ON vps.valuationPatternID = vp.uniqueID ON cs.Oid = vps.wdvCysalixCombStateID INNER JOIN\r\n" +
                        "                                             dbo.ParameterState AS ps ON vps.wdvCysalixCombStateID = ps.CombinationState\r\n" +
                        "                    WHERE        (cs.Result = N'100')) a ON a.valuationPatternID = pl.valuationPatternID");
        }

        #endregion
    }
}
