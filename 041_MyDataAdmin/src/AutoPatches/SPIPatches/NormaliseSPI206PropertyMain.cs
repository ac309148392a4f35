using System;
using System.Linq;
using MyData.Components.Patch;
using MyData.Data;
using MyData.Admin.Helpers;


namespace MyData.Admin.AutoPatches.SPIPatches
{
    /// <summary>
    /// Upgrade details for Service Potential Index upgrade - Property: look at main all crime cond col and scale to 10
    /// </summary>
    internal class NormaliseSPI206PropertyMain : SqlPatch
    {

        // on SqlPatch ------------------------------------------------------

        /// <summary>
        /// The constructor for the Upgrade.
        /// </summary>
        internal NormaliseSPI206PropertyMain()
        {
            // IgnoreError is false, so a failing command is not passed over. The migration below
            // reads totalCondition_temp, which the scale step names.
            IgnoreError = false;

            // set main total condition field, use Property as Base option, use mulitple links 
            PatchHelper.UpdateAndScaleColumnValue_Command(SqlQueryCommand, "Property", "totalConditionRaw", "totalCondition", "totalCondition_temp", true);

            // set main pattern field, use Property as Base option, use mulitple links 
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Property", "Pattern", "mainPattern", true, false));
            // mainPattern is filled in both tables before either migration reads it as the pattern
            // column.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Property_archived", "Pattern", "mainPattern", true, false));

            // main fields
            PatchHelperOneShot.MigrateSPItoDouble(SqlQueryCommand, "Property", "mainSPI", "mainPattern", "totalCondition_temp");

            // archive fields
            PatchHelperOneShot.MigrateSPItoDouble(SqlQueryCommand, "Property_archived", "mainSPI", "mainPattern", "totalCondition");

            // set default values where not set
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Property", "1", "dimensionsQuantity", true, true));
            // The main table and the archived table both get a quantity default of 1.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Property_archived", "1", "dimensionsQuantity", true, true));
            // mainUnit gets a default of 1 in the archived table only.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Property_archived", "1", "mainUnit", true, true));

            // extend validation lists 
            PatchHelper.InsertMissingComboItems(SqlQueryCommand, "Property", "mainSPIMDCB", "*", "mainSPI");

            // migrate all fields from {pd,land,improv,haz,buil}* -> main*
            PatchHelperOneShot.MigrateSupportingValuationFieldsToNewPrefix(SqlQueryCommand, "Property", "", "main");


        }


        // on SqlPatch ------------------------------------------------------
        /// <summary>
        /// Gets <see cref="Cysalix.Core.IUniqueId">Unique Identifier</see> of the patch.
        /// </summary>
        public override Guid ID
        {
            // This GUID is the patch's unique identifier. It must stay the same and must not be
            // reused by another patch.
            get { return new Guid("{CDDD1FBF-1270-4F5C-B85E-D1DB6520ED02}"); }
        }

        /// <summary>
        /// Gets the description of the patch.
        /// </summary>
        /// <example>Initial Control Sets</example>
        public override string Description
        {
            // This is the text shown for the patch. The number 206 matches the class name.
            get { return "Service Potential Index Upgrade 206 - Property: SPI Values"; }
        }

    }
}
