namespace MyData.Admin.AutoPatches.NormalisePatches
{
    using System;
    using Admin.Helpers;
    using Components.Patch;
    using Data;
    using Components;

    /// <summary>
    ///  Upgrade details for Normalise on default columns - Sewerage Low Pressure: Width to length
    /// </summary>
    internal class NormaliseColumns101AssetSewerageLowPressure : SqlPatch
    {
        #region SqlPatch


        /// <summary>
        ///  Upgrade details for Normalise on default columns - Sewerage Low Pressure: Width to length
        /// </summary>
          public NormaliseColumns101AssetSewerageLowPressure()
        {

            // IgnoreError is false, so a failed copy stops the copies that follow it.
            IgnoreError = false;

            // quantity is copied into dimensionsQuantity.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SewerageLowPressure", "quantity", "dimensionsQuantity", true, false));
            // The archived table gets the same copy as the main table.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SewerageLowPressure_archived", "quantity", "dimensionsQuantity", true, false));
            // modelNumber is copied into brand in both tables.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SewerageLowPressure", "modelNumber", "brand", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SewerageLowPressure_archived", "modelNumber", "brand", true, false));
            // serialNumber is copied into code in both tables.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SewerageLowPressure", "serialNumber", "code", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SewerageLowPressure_archived", "serialNumber", "code", true, false));
        }
        #endregion SqlPatch

        #region Patch properties



        /// <summary>
        /// Gets the description of the patch.
        /// </summary>
        public override string Description
        {
            // This is the text shown for the patch. The number 101 matches the class name.
            get { return "Normalise Columns 101 - Sewerage Low Pressure: Width to length"; }
        }

        /// <summary>
        /// Gets the <see cref="Cysalix.Core.IUniqueId">Unique Identifier</see> of the patch.
        /// </summary>
        public override Guid ID
        {
            // This GUID is the patch's unique identifier. It must stay the same and must not be
            // reused by another patch.
            get { return new Guid("{DBB967C1-B7E2-4C5B-B69D-306601460DDF}"); }
        }


        #endregion Patch properties


    }
}
