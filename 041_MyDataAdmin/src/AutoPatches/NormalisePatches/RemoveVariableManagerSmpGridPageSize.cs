/*
 * Deletes the VariableManager setting whose [Key] is 'SMP.GRID.PAGESIZE' through one queued SQL
 * command.
 */
using System;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.NormalisePatches
{
    class RemoveVariableManagerSmpGridPageSize : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("{80CC33A0-8AEE-416F-ACBF-F8C85449B6CF}"); }
        }

        public override string Description
        {
            get { return "Remove VariableManager Smp.Grid.PageSize"; }
        }

        public RemoveVariableManagerSmpGridPageSize()
        {
            IgnoreError = false;

            // Rows with any other key are left alone, and when no row matches, the DELETE simply
            // affects nothing.
            SqlQueryCommand.Add(@"DELETE FROM VariableManager WHERE [Key] = 'SMP.GRID.PAGESIZE'");
        }
    }
}
