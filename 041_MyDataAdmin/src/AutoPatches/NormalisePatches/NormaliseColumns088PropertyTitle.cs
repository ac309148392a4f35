/*
 * Defines a SQL patch whose constructor queues one command, built by PatchHelper from the
 * PropertyTitle table and an old and a new column value, onto the inherited SqlQueryCommand list.
 */
using System;
using MyData.Admin.AutoPatches.NormalisePatches;

namespace MyData.Admin.AutoPatches.NormalisePatches
{
    internal class NormaliseColumns088PropertyTitle : MyData.Components.Patch.SqlPatch
    {
        public override Guid ID
        {
            // Parses the same literal on every get, so each call returns an equal Guid.
            get { return new Guid("{E47FD93B-74CD-40E2-862E-D701261E187A}"); }
        }

        public override string Description
        {
            get { return "Normalise Columns 88 - PropertyTitle migrate commentsContaminationAffectedArea to commentsContAffectedArea"; }
        }

        public NormaliseColumns088PropertyTitle()
        {
            // IgnoreError is set to false before the command is queued.
            IgnoreError = false;
            
            // Modified for: [PropertyTitle]
            // Old value: commentsContaminationAffectedArea
            // New value: commentsContAffectedArea
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("PropertyTitle", "commentsContaminationAffectedArea", "commentsContAffectedArea", true, false));
        }
    }
}
