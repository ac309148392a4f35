/*
 * Carries every fitoutsInternal-prefixed column value over to its shorter fitoutsInt-prefixed
 * counterpart, first on Buildings and then on Buildings_archived. Each copy is one command string
 * returned by PatchHelper.UpdateColumnValue_Command and added to SqlQueryCommand, always with the
 * same true and false flags. On Buildings only, the FAClass, FASubclass and SPI copies are each
 * followed by an InsertMissingComboItems call. That helper is handed the command list itself
 * rather than returning a string, and it targets the matching fitoutsInt MDCB field.
 */
using MyData.Components.Component;
using MyData.Components.Patch;
using System;

namespace MyData.Admin.AutoPatches.NormalisePatches
{
    internal class NormaliseColumns089buildingsLongFieldnames : SqlPatch
    {
        /// <summary>
        /// Parsed from a constant string on every get, so the same GUID comes back each time.
        /// </summary>
        public override Guid ID
        {
            get { return new Guid("{21C18C03-6E63-456E-BFE1-374DA33C0D17}"); }
        }

        public override string Description
        {
            get { return "Normalise Columns 89 - Buildings migrate fitoutsInternal to fitoutsInt"; }
        }

        public NormaliseColumns089buildingsLongFieldnames()
        {
            // Set before any command is added; the other Normalise patches in this document set
            // the same false value.
            IgnoreError = false;

            //Buildings
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings", "fitoutsInternalAcquisitionType", "fitoutsIntAcquisitionType", true, false));
            // Arguments are table, old column, new column, then the two flags. Only the column
            // pair changes from line to line, and the old and new names differ only by Internal
            // versus Int.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings", "fitoutsInternalCapex", "fitoutsIntCapex", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings", "fitoutsInternalDateAcquisition", "fitoutsIntDateAcquisition", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings", "fitoutsInternalDateBuilt", "fitoutsIntDateBuilt", true, false));

            // The copy into fitoutsIntFAClass is placed directly before the combo call that names
            // that column.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings", "fitoutsInternalFAClass", "fitoutsIntFAClass", true, false));
            // The combo field is the new column name plus MDCB, and the last argument names the
            // column whose values are checked; "*" is passed unchanged in all three such calls.
            PatchHelper.InsertMissingComboItems(SqlQueryCommand, "Buildings", "fitoutsIntFAClassMDCB", "*", "fitoutsIntFAClass");

            // FairValue, FairValueHierarchy and Far are plain copies with no combo step between
            // the two combo-backed groups.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings", "fitoutsInternalFairValue", "fitoutsIntFairValue", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings", "fitoutsInternalFairValueHierarchy", "fitoutsIntFairValueHierarchy", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings", "fitoutsInternalFar", "fitoutsIntFar", true, false));

            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings", "fitoutsInternalFASubclass", "fitoutsIntFASubclass", true, false));
            // This follows the same pattern as FAClass: the copy fills fitoutsIntFASubclass, and
            // then the combo helper runs for fitoutsIntFASubclassMDCB.
            PatchHelper.InsertMissingComboItems(SqlQueryCommand, "Buildings", "fitoutsIntFASubclassMDCB", "*", "fitoutsIntFASubclass");


            // The health, pattern and residual columns are plain copies.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings", "fitoutsInternalHealthFactor", "fitoutsIntHealthFactor", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings", "fitoutsInternalHealthRange", "fitoutsIntHealthRange", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings", "fitoutsInternalPattern", "fitoutsIntPattern", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings", "fitoutsInternalResidual", "fitoutsIntResidual", true, false));

            // As with FAClass, the SPI copy comes first and its combo call second.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings", "fitoutsInternalSPI", "fitoutsIntSPI", true, false));
            // fitoutsIntSPI is the last live column with a combo step. Its source,
            // fitoutsInternalSPI, is also one of the SPI targets filled by
            // MigrateBuildingServicePotentialIndex.
            PatchHelper.InsertMissingComboItems(SqlQueryCommand, "Buildings", "fitoutsIntSPIMDCB", "*", "fitoutsIntSPI");

            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings", "fitoutsInternalType", "fitoutsIntType", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings", "fitoutsInternalUL", "fitoutsIntUL", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings", "fitoutsInternalUnit", "fitoutsIntUnit", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings", "fitoutsInternalUnitType", "fitoutsIntUnitType", true, false));

            // URR, ValDate and WIP end the Buildings list, which has 21 columns in all.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings", "fitoutsInternalURR", "fitoutsIntURR", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings", "fitoutsInternalValDate", "fitoutsIntValDate", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings", "fitoutsInternalWIP", "fitoutsIntWIP", true, false));

            //Buildings_archived
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "fitoutsInternalAcquisitionType", "fitoutsIntAcquisitionType", true, false));
            // The archived list runs in alphabetical order, ignoring case, and has 31 columns.
            // These are the 21 from Buildings plus ten found only here: AD, Age, DailyDep, EL,
            // HealthIndex, HealthRaw, ResidualValue, RUL, RV and WDV.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "fitoutsInternalAD", "fitoutsIntAD", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "fitoutsInternalAge", "fitoutsIntAge", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "fitoutsInternalCapex", "fitoutsIntCapex", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "fitoutsInternalDailyDep", "fitoutsIntDailyDep", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "fitoutsInternalDateAcquisition", "fitoutsIntDateAcquisition", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "fitoutsInternalDateBuilt", "fitoutsIntDateBuilt", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "fitoutsInternalEL", "fitoutsIntEL", true, false));
            // Unlike the Buildings list, FAClass, FASubclass and SPI here have no
            // InsertMissingComboItems call after them.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "fitoutsInternalFAClass", "fitoutsIntFAClass", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "fitoutsInternalFairValue", "fitoutsIntFairValue", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "fitoutsInternalFairValueHierarchy", "fitoutsIntFairValueHierarchy", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "fitoutsInternalFar", "fitoutsIntFar", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "fitoutsInternalFASubclass", "fitoutsIntFASubclass", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "fitoutsInternalHealthFactor", "fitoutsIntHealthFactor", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "fitoutsInternalHealthIndex", "fitoutsIntHealthIndex", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "fitoutsInternalHealthRange", "fitoutsIntHealthRange", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "fitoutsInternalHealthRaw", "fitoutsIntHealthRaw", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "fitoutsInternalPattern", "fitoutsIntPattern", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "fitoutsInternalResidual", "fitoutsIntResidual", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "fitoutsInternalResidualValue", "fitoutsIntResidualValue", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "fitoutsInternalRUL", "fitoutsIntRUL", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "fitoutsInternalRV", "fitoutsIntRV", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "fitoutsInternalSPI", "fitoutsIntSPI", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "fitoutsInternalType", "fitoutsIntType", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "fitoutsInternalUL", "fitoutsIntUL", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "fitoutsInternalUnit", "fitoutsIntUnit", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "fitoutsInternalUnitType", "fitoutsIntUnitType", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "fitoutsInternalURR", "fitoutsIntURR", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "fitoutsInternalValDate", "fitoutsIntValDate", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "fitoutsInternalWDV", "fitoutsIntWDV", true, false));
            // WIP closes the archived list, as it does the live one.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "fitoutsInternalWIP", "fitoutsIntWIP", true, false));
        }
    }
}
