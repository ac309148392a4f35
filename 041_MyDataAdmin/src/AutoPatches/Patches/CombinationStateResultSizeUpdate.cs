/*
 * Widens CombinationState.Result to nvarchar(max) with one raw T-SQL statement, held in
 * SqlQueryCommand.
 */
using System;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.Patches
{
    class CombinationStateResultSizeUpdate : SqlPatch
    {
        public override System.Guid ID
        {
            get { return new System.Guid("9E098BE1-4752-4D98-B426-136CCEFEBAAB"); }
        }

        public override String Description
        {
            get { return "Change the size of CombinationState.Result to Max."; }
        }

        public CombinationStateResultSizeUpdate()
        {
            // NULL or NOT NULL is not restated, so nullability after the change follows the
            // session default.
            SqlQueryCommand.Add("ALTER TABLE [CombinationState] ALTER COLUMN [Result] nvarchar(max)");
        }
    }
}
