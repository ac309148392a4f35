/*
 * Builds, in the constructor, the commands that drop sixteen columns from TrafficMgmtDevices and
 * then the same sixteen from TrafficMgmtDevices_archived. There are eight range columns and eight
 * matching factor columns, covering OCI, API, ACI, ORI and the main, kerb, apron and infill parts.
 */
using System;
using System.Collections.Generic;
using MyData.Components.Patch;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.RemoveHealthColumnsPatches
{
    class RemoveHealthColumns094_TrafficMgmtDevices : SqlPatch
    {
        #region IPatch Members

        public override Guid ID
        {
            get { return new Guid("7c054685-d896-4616-af9d-f3c794e09376"); }
        }

        public override string Description
        {
            get {return "Remove Health Columns from TrafficMgmtDevices";}
        }

        public RemoveHealthColumns094_TrafficMgmtDevices()
        {
            IgnoreError = false;

            try
            {
                var columns = new List<string> { "OCIHealthRange", "APIRange", "ACIRange", "ORIRange", "mainHealthRange", "kerbHealthRange", "apronHealthRange", "infillHealthRange",
                                                 "OCIHealthFactor", "APIFactor", "ACIFactor", "ORIFactor", "mainHealthFactor", "kerbHealthFactor", "apronHealthFactor", "infillHealthFactor"};
                // The base table is handled first and the archive table second, so the sixteen
                // names produce thirty-two commands.
                columns.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("TrafficMgmtDevices", column)));
                columns.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("TrafficMgmtDevices_archived", column)));
            }
            catch (Exception e)
            {
                // Errors are logged, not rethrown, and any commands already added stay in the
                // list.
                Logger.Error(e);
            }
        }
        #endregion
    }
}
