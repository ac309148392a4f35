namespace MyData.Admin.AutoPatches.NormalisePatches
{
    using System;
    using Admin.Helpers;
    using Components.Patch;
    using Data;
    using Components;

    /// <summary>
    ///  Upgrade details for Normalise on default columns - Signs: Main health index
    /// </summary>
    internal class NormaliseColumns102AssetSignsHealthIndex : SqlPatch
    {
        #region SqlPatch


        /// <summary>
        ///  Upgrade details for Normalise on default columns - Signs: Main health index
        /// </summary>
          public NormaliseColumns102AssetSignsHealthIndex()
        {

            // IgnoreError is false, so a failed copy stops the copies that follow it.
            IgnoreError = false;

            // Range and factor are copied in both tables.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Signs", "signHealthRange", "mainHealthRange", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Signs_archived", "signHealthRange", "mainHealthRange", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Signs", "signHealthFactor", "mainHealthFactor", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Signs_archived", "signHealthFactor", "mainHealthFactor", true, false));
            // Index and raw are copied in the archived table only.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Signs_archived", "signHealthIndex", "mainHealthIndex", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Signs_archived", "signHealthRaw", "mainHealthRaw", true, false));
        }
        #endregion SqlPatch

        #region Patch properties



        /// <summary>
        /// Gets the description of the patch.
        /// </summary>
        public override string Description
        {
            // This is the text shown for the patch. The number 102 matches the class name.
            get { return "Normalise Columns 102 - Signs: Main health index"; }
        }

        /// <summary>
        /// Gets the <see cref="Cysalix.Core.IUniqueId">Unique Identifier</see> of the patch.
        /// </summary>
        public override Guid ID
        {
            // This GUID is the patch's unique identifier. It must stay the same and must not be
            // reused by another patch.
            get { return new Guid("{B845574D-1900-4FD8-9C01-C672A59B0E57}"); }
        }


        #endregion Patch properties


    }
}
