/*
 * Queues one SQL statement that sets ValueSubSubType to 'Standard' on every AFRData row where it
 * is NULL.
 */
using MyData.Components.Patch;
using MyData.Resource.Properties;
using System;
using MyData.Util;

namespace MyData.Admin.AutoPatches.ReportDBPatches
{
    internal class UpdateDefaultSubSubTypeToAFRData : SqlPatch
    {
        public override Guid ID
        {
            get { return Guid.Parse("BDC71BBC-70B7-4A7D-AED5-1EFEEFFB1877"); }
        }

        public override string Description
        {
            get { return "Update the SubSubType of Existing rows in AFRData table to Standard"; }

        }      

        public UpdateDefaultSubSubTypeToAFRData()
        {
            // Rows that already have a ValueSubSubType keep it, so repeating the statement has no
            // further effect.
            this.SqlQueryCommand.Add(@"UPDATE [AFRData] SET [ValueSubSubType]='Standard' WHERE [ValueSubSubType] IS NULL");
        }
    }
}
