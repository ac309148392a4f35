/*
 * Schema and data normalisation for asset tables, packaged as three SqlPatch subclasses whose
 * constructors do nothing but queue SQL work. Each constructor sets the inherited IgnoreError flag
 * and then appends commands to the inherited SqlQueryCommand list. Those commands are built by
 * PatchHelper and PatchHelperOneShot, and the order of the calls is the order in which they sit in
 * that list. Almost every step is issued twice, once for a live table and once for its "_archived"
 * twin, so the two shapes stay in step. The patches share no state; only the Buildings patch keeps
 * a local list of where-clauses, which it refills and reuses across its steps.
 */
using MyData.Admin.Helpers;
using MyData.Components;
using MyData.Components.Patch;
using System;
using System.Collections.Generic;

namespace MyData.Admin.AutoPatches.NormalisePatches
{
    /// <summary>
    /// The Normalise patch to fix column names in BUILDINGS
    /// </summary>
    internal class NormaliseColumns013_migrateBuildings001 : SqlPatch
    {
        /// <summary>Guid for this specific patch (must not change)</summary>
        public override Guid ID { get { return new Guid("0A0AA980-3EE1-4582-8345-58F3F41137D7"); } }

        /// <summary>The Description of what this patch does.</summary>
        public override string Description { get { return "Normalise Columns 13 - Buildings"; } }

        /// <summary>The Normalise patch to fix column names in BUILDINGS</summary>
        public NormaliseColumns013_migrateBuildings001()
        {
            // This is the only patch in the file that sets IgnoreError to true; the other two set
            // it to false. Moving a step between these patches therefore also changes the error
            // setting that step is queued under.
            this.IgnoreError = true;

            // roadNumber gets a varchar type with size 254 on both tables before any data step is
            // queued. Across the file, the size argument is 254 for every varchar call and 0 for
            // every float call.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Buildings", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Buildings_archived", "roadNumber", "varchar", 254, true));
            // Every plain column-to-column call in this constructor passes the flags (true,
            // false), while the where-clause calls further down pass (true, true). Copying a line
            // from one group to the other therefore silently changes both flags.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings", "propertyPlanNum", "planNumber", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "propertyPlanNum", "planNumber", true, false));

            // The heritageBuilding/heritage pairing is queued for both tables before
            // InsertMissingComboItems. Anything that call contributes therefore sits after both
            // heritage updates in the command list.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings", "heritageBuilding", "heritage", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "heritageBuilding", "heritage", true, false));
            // InsertMissingComboItems is handed the command list itself rather than returning one
            // command to Add, so the helper decides how many entries, if any, it adds at this
            // point. It is given only the live Buildings table; nothing in this patch asks for
            // combo items against Buildings_archived.
            PatchHelper.InsertMissingComboItems(SqlQueryCommand, "Buildings", "heritageMDCB", "*", "heritage");

            // These fourteen condition/SPI pairings target Buildings_archived only, and Buildings
            // gets none of them in this patch. They are not all a plain suffix swap:
            // fitoutCondition goes with fitoutsSPI and mechanicalCondition with servicesSPI. A
            // list built by mechanically renaming "Condition" to "SPI" would not match these
            // lines.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "floorCondition", "floorSPI", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "envelopeCondition", "envelopeSPI", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "fitoutCondition", "fitoutsSPI", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "fitoutInternalCondition", "fitoutsInternalSPI", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "roofCondition", "roofSPI", true, false));
            // mechanicalCondition is the one pairing whose second name does not share its first
            // word; every other line keeps the same prefix on both sides.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "mechanicalCondition", "servicesSPI", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "electricalCondition", "electricalSPI", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "fireCondition", "fireSPI", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "transportCondition", "transportSPI", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "securityCondition", "securitySPI", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "hydraulicsCondition", "hydraulicsSPI", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "otherCondition", "otherSPI", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "siteInfrastructureCondition", "siteInfrastructureSPI", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "siteServicesCondition", "siteServicesSPI", true, false));

            // _whereClause is a single list reused for all fifteen Unit steps below. It starts
            // with the electrical condition, and for each later column it is cleared and given one
            // new entry. Each helper call therefore sees a one-entry list at the moment it is
            // made. The scheme depends on each call reading the list's contents when it is called,
            // because the same instance is later refilled fourteen times and finally emptied.
            List<WhereClauseStructure> _whereClause = new List<WhereClauseStructure>()
                                                          {
                                                              new WhereClauseStructure
                                                                  {
                                                                      // ISNULL turns a NULL electricalURR into 0 before
                                                                      // the comparison, so NULL rows fail the >0 test
                                                                      // together with zero and negative values. For
                                                                      // example, NULL becomes 0 and is excluded, 0 is
                                                                      // excluded, and 12.5 passes. string.Format is given
                                                                      // no arguments, so it returns the text as written.
                                                                      // AND is the operator on the only entry in the list.
                                                                      WhereClauseString = string.Format("ISNULL([electricalURR],0) >0"),
                                                                      Operator = SqlConditionalOperator.AND
                                                                  }
                                                          };
            // The literal "1" stands where the plain copies above name a column. Under the clause
            // above, a Buildings row with electricalURR 40 satisfies the test and one with
            // electricalURR NULL does not. The next line passes the same unchanged list for
            // Buildings_archived, so both tables are filtered by the same condition.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_WithWhereClause_Command("Buildings", "1", "electricalUnit", _whereClause, true, true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_WithWhereClause_Command("Buildings_archived", "1", "electricalUnit", _whereClause, true, true));

            // Clearing first keeps the list at one entry. Without this Clear, the envelope step
            // would receive two entries, with the electrical condition still first and the
            // envelope condition second.
            _whereClause.Clear();
            // From here on, each block has the same shape: clear, add one condition on a column
            // ending in URR, then queue the matching column ending in Unit for Buildings and then
            // Buildings_archived.
            _whereClause.Add(new WhereClauseStructure
            {
                WhereClauseString = string.Format("ISNULL([envelopeURR],0) >0"),
                Operator = SqlConditionalOperator.AND
            });
            // envelopeURR and envelopeUnit follow that shape. Each block tests only its URR column
            // and writes only its Unit column, and no block writes a column that another block
            // tests. Reordering the blocks therefore does not change which rows any block selects.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_WithWhereClause_Command("Buildings", "1", "envelopeUnit", _whereClause, true, true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_WithWhereClause_Command("Buildings_archived", "1", "envelopeUnit", _whereClause, true, true));

            _whereClause.Clear();
            _whereClause.Add(new WhereClauseStructure
            {
                WhereClauseString = string.Format("ISNULL([fireURR],0) >0"),
                Operator = SqlConditionalOperator.AND
            });
            // fireURR drives fireUnit on both tables, and the list again holds exactly one entry
            // when both calls are made.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_WithWhereClause_Command("Buildings", "1", "fireUnit", _whereClause, true, true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_WithWhereClause_Command("Buildings_archived", "1", "fireUnit", _whereClause, true, true));

            _whereClause.Clear();
            _whereClause.Add(new WhereClauseStructure
            {
                WhereClauseString = string.Format("ISNULL([fitoutsInternalURR],0) >0"),
                Operator = SqlConditionalOperator.AND
            });
            // fitoutsInternal is queued before fitouts. Neither condition reads the other's Unit
            // column, so swapping these two blocks leaves both results unchanged.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_WithWhereClause_Command("Buildings", "1", "fitoutsInternalUnit", _whereClause, true, true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_WithWhereClause_Command("Buildings_archived", "1", "fitoutsInternalUnit", _whereClause, true, true));

            _whereClause.Clear();
            _whereClause.Add(new WhereClauseStructure
            {
                WhereClauseString = string.Format("ISNULL([fitoutsURR],0) >0"),
                Operator = SqlConditionalOperator.AND
            });
            // fitoutsURR/fitoutsUnit use the plural "fitouts", matching fitoutsSPI above rather
            // than fitoutCondition.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_WithWhereClause_Command("Buildings", "1", "fitoutsUnit", _whereClause, true, true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_WithWhereClause_Command("Buildings_archived", "1", "fitoutsUnit", _whereClause, true, true));

            _whereClause.Clear();
            _whereClause.Add(new WhereClauseStructure
            {
                WhereClauseString = string.Format("ISNULL([floorURR],0) >0"),
                Operator = SqlConditionalOperator.AND
            });
            // floorURR gates floorUnit. A floorURR of 0 and a NULL floorURR are treated alike
            // here, because ISNULL replaces the NULL with 0.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_WithWhereClause_Command("Buildings", "1", "floorUnit", _whereClause, true, true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_WithWhereClause_Command("Buildings_archived", "1", "floorUnit", _whereClause, true, true));

            _whereClause.Clear();
            _whereClause.Add(new WhereClauseStructure
            {
                WhereClauseString = string.Format("ISNULL([hydraulicsURR],0) >0"),
                Operator = SqlConditionalOperator.AND
            });
            // hydraulicsURR/hydraulicsUnit repeat the same two-call pattern; the only things that
            // change from block to block are the column names.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_WithWhereClause_Command("Buildings", "1", "hydraulicsUnit", _whereClause, true, true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_WithWhereClause_Command("Buildings_archived", "1", "hydraulicsUnit", _whereClause, true, true));

            _whereClause.Clear();
            _whereClause.Add(new WhereClauseStructure
            {
                WhereClauseString = string.Format("ISNULL([landURR],0) >0"),
                Operator = SqlConditionalOperator.AND
            });
            // land has a URR/Unit block here but no pairing in the Buildings_archived
            // condition/SPI run above. The two runs do not cover the same set of building parts.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_WithWhereClause_Command("Buildings", "1", "landUnit", _whereClause, true, true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_WithWhereClause_Command("Buildings_archived", "1", "landUnit", _whereClause, true, true));

            _whereClause.Clear();
            _whereClause.Add(new WhereClauseStructure
            {
                WhereClauseString = string.Format("ISNULL([otherURR],0) >0"),
                Operator = SqlConditionalOperator.AND
            });
            // otherURR gates otherUnit, which corresponds to the otherCondition/otherSPI pairing
            // earlier in the constructor.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_WithWhereClause_Command("Buildings", "1", "otherUnit", _whereClause, true, true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_WithWhereClause_Command("Buildings_archived", "1", "otherUnit", _whereClause, true, true));

            _whereClause.Clear();
            _whereClause.Add(new WhereClauseStructure
            {
                WhereClauseString = string.Format("ISNULL([roofURR],0) >0"),
                Operator = SqlConditionalOperator.AND
            });
            // roofURR/roofUnit use the same list instance as every other block, now holding only
            // the roof condition.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_WithWhereClause_Command("Buildings", "1", "roofUnit", _whereClause, true, true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_WithWhereClause_Command("Buildings_archived", "1", "roofUnit", _whereClause, true, true));

            _whereClause.Clear();
            _whereClause.Add(new WhereClauseStructure
            {
                WhereClauseString = string.Format("ISNULL([securityURR],0) >0"),
                Operator = SqlConditionalOperator.AND
            });
            // securityURR/securityUnit follow the shared pattern; the condition text is the only
            // part rebuilt for this step.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_WithWhereClause_Command("Buildings", "1", "securityUnit", _whereClause, true, true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_WithWhereClause_Command("Buildings_archived", "1", "securityUnit", _whereClause, true, true));

            _whereClause.Clear();
            _whereClause.Add(new WhereClauseStructure
            {
                WhereClauseString = string.Format("ISNULL([servicesURR],0) >0"),
                Operator = SqlConditionalOperator.AND
            });
            // The earlier pairing used servicesSPI, and here the columns are servicesURR and
            // servicesUnit, so "services" is the prefix used for the mechanical part of a
            // building.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_WithWhereClause_Command("Buildings", "1", "servicesUnit", _whereClause, true, true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_WithWhereClause_Command("Buildings_archived", "1", "servicesUnit", _whereClause, true, true));

            _whereClause.Clear();
            _whereClause.Add(new WhereClauseStructure
            {
                WhereClauseString = string.Format("ISNULL([siteInfrastructureURR],0) >0"),
                Operator = SqlConditionalOperator.AND
            });
            // siteInfrastructureURR/siteInfrastructureUnit share the prefix used in the
            // siteInfrastructureCondition/siteInfrastructureSPI pairing above.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_WithWhereClause_Command("Buildings", "1", "siteInfrastructureUnit", _whereClause, true, true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_WithWhereClause_Command("Buildings_archived", "1", "siteInfrastructureUnit", _whereClause, true, true));

            _whereClause.Clear();
            _whereClause.Add(new WhereClauseStructure
            {
                WhereClauseString = string.Format("ISNULL([siteServicesURR],0) >0"),
                Operator = SqlConditionalOperator.AND
            });
            // siteServicesURR/siteServicesUnit are handled the same way, live table first and then
            // the archive.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_WithWhereClause_Command("Buildings", "1", "siteServicesUnit", _whereClause, true, true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_WithWhereClause_Command("Buildings_archived", "1", "siteServicesUnit", _whereClause, true, true));

            _whereClause.Clear();
            _whereClause.Add(new WhereClauseStructure
            {
                WhereClauseString = string.Format("ISNULL([transportURR],0) >0"),
                Operator = SqlConditionalOperator.AND
            });
            // transport is the last of the fifteen blocks. After these two calls, no further
            // command in this patch reads the list.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_WithWhereClause_Command("Buildings", "1", "transportUnit", _whereClause, true, true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_WithWhereClause_Command("Buildings_archived", "1", "transportUnit", _whereClause, true, true));

            // The closing Clear leaves the local list empty after the last pair of calls, and
            // nothing later in the constructor uses it.
            _whereClause.Clear();
        }
    }

    /// <summary>
    /// The Normalise patch to fix column names for Scaling Raws.
    /// </summary>
    internal class NormaliseColumns012_UpdateScalingRaws : SqlPatch
    {
        /// <summary>Guid for this specific patch (must not change)</summary>
        public override Guid ID { get { return new Guid("1F9D2547-BFC4-41A4-86E4-29AB3AB7EA40"); } }

        /// <summary>The Description of what this patch does.</summary>
        public override string Description { get { return "Normalise Columns 12 - Update Scaling Raws"; } }

        /// <summary>The Normalise patch to fix column names for Scaling Raws.</summary>
        public NormaliseColumns012_UpdateScalingRaws()
        {
            // IgnoreError is false here, unlike the Buildings patch, so this patch is queued under
            // the other setting of the flag.
            this.IgnoreError = false;

            // This patch queues thirty-two varchar(254) type changes and no data moves. The
            // changes are grouped table by table, with each live table's columns listed before its
            // archive's. OtherStructures and Signals get the same seven columns in the same order,
            // while Sewerage gets only two.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("OtherStructures", "ancilCondRaw", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("OtherStructures", "crackingRaw", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("OtherStructures", "softFallConditionRaw", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("OtherStructures", "structuralCrackRaw", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("OtherStructures", "structuralFissRaw", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("OtherStructures", "surfDamageRaw", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("OtherStructures", "totalConditionRaw", "varchar", 254, true));
            // The archive lines repeat the live table's seven columns in the same order. Adding a
            // column to one of the pair needs a line in both groups.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("OtherStructures_archived", "ancilCondRaw", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("OtherStructures_archived", "crackingRaw", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("OtherStructures_archived", "softFallConditionRaw", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("OtherStructures_archived", "structuralCrackRaw", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("OtherStructures_archived", "structuralFissRaw", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("OtherStructures_archived", "surfDamageRaw", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("OtherStructures_archived", "totalConditionRaw", "varchar", 254, true));
            // Sewerage's two columns end in "RawPeak" rather than "Raw", and they are the only
            // Sewerage entries in this patch.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Sewerage", "serviceCondRawPeak", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Sewerage", "structCondRawPeak", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Sewerage_archived", "serviceCondRawPeak", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Sewerage_archived", "structCondRawPeak", "varchar", 254, true));
            // Signals repeats the OtherStructures list column for column. The lists are separate
            // lines, so a change to one table's set does not carry over to the other.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Signals", "ancilCondRaw", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Signals", "crackingRaw", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Signals", "softFallConditionRaw", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Signals", "structuralCrackRaw", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Signals", "structuralFissRaw", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Signals", "surfDamageRaw", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Signals", "totalConditionRaw", "varchar", 254, true));
            // Signals_archived completes the last table pair. The constructor ends once this
            // command is queued, with nothing else added.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Signals_archived", "ancilCondRaw", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Signals_archived", "crackingRaw", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Signals_archived", "softFallConditionRaw", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Signals_archived", "structuralCrackRaw", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Signals_archived", "structuralFissRaw", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Signals_archived", "surfDamageRaw", "varchar", 254, true));
            // This is the final command of the patch. Unlike the other two constructors, this one
            // calls no helper that is handed the list directly.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Signals_archived", "totalConditionRaw", "varchar", 254, true));


        }
    }

    /// <summary>
    /// The Normalise patch to fix to Double for dimensionsCapacity, dimensionsSize, dimensionsQuantity
    /// </summary>
    internal class NormaliseColumns009DepNoPlanNoDimCapDimSizeDimQty : SqlPatch
    {
        /// <summary>Guid for this specific patch (must not change)</summary>
        public override Guid ID { get { return new Guid("878FFE7B-C1FA-42D0-A6D6-DBF185D74BCD"); } }

        /// <summary>The Description of what this patch does.</summary>
        public override string Description { get { return "Normalise Columns 9 - depreciationNumber/planNumber/dimensionsCapacity/dimensionsSize/dimensionsQuantity"; } }

        /// <summary>The Normalise patch to fix to Double for dimensionsCapacity, dimensionsSize, dimensionsQuantity</summary>
        public NormaliseColumns009DepNoPlanNoDimCapDimSizeDimQty()
        {
            // IgnoreError is false, matching the scaling patch and differing from the Buildings
            // patch.
            this.IgnoreError = false;

            //dimensionsCapacity FLOAT
            MyData.Admin.Helpers.PatchHelperOneShot.MigrateColumnToDouble(SqlQueryCommand, "Civil", "dimensionsCapacity", false);
            // MigrateColumnToDouble is handed the command list directly, so it decides how many
            // entries each call adds at this point. All eight calls pass false as the last
            // argument. dimensionsCapacity is handled for Civil and Structures, and dimensionsSize
            // for the Water and Sewer plant-and-equipment tables.
            MyData.Admin.Helpers.PatchHelperOneShot.MigrateColumnToDouble(SqlQueryCommand, "Civil_archived", "dimensionsCapacity", false);
            MyData.Admin.Helpers.PatchHelperOneShot.MigrateColumnToDouble(SqlQueryCommand, "Structures", "dimensionsCapacity", false);
            MyData.Admin.Helpers.PatchHelperOneShot.MigrateColumnToDouble(SqlQueryCommand, "Structures_archived", "dimensionsCapacity", false);

            //dimensionsSize FLOAT
            MyData.Admin.Helpers.PatchHelperOneShot.MigrateColumnToDouble(SqlQueryCommand, "WaterPlantAndEquipment", "dimensionsSize", false);
            // In this group Water comes before Sewer, while the later float lines list Sewer
            // before Water. Each table/column pair is handled on its own, so the order between
            // tables does not link them.
            MyData.Admin.Helpers.PatchHelperOneShot.MigrateColumnToDouble(SqlQueryCommand, "WaterPlantAndEquipment_archived", "dimensionsSize", false);
            MyData.Admin.Helpers.PatchHelperOneShot.MigrateColumnToDouble(SqlQueryCommand, "SewerPlantAndEquipment", "dimensionsSize", false);
            MyData.Admin.Helpers.PatchHelperOneShot.MigrateColumnToDouble(SqlQueryCommand, "SewerPlantAndEquipment_archived", "dimensionsSize", false);

            //make sure we have depreciationNumber VARCHAR(254)
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("StreetLighting", "depreciationNumber", "varchar", 254, true));
            // depreciationNumber is changed only on StreetLighting and planNumber only on
            // UnsealedRoads. Neither column is touched on any other table in this patch.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("StreetLighting_archived", "depreciationNumber", "varchar", 254, true));

            //make sure we have planNumber VARCHAR(254)
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("UnsealedRoads", "planNumber", "varchar", 254, true));
            // The varchar changes are queued between the migration calls and the float changes.
            // Whatever they do is placed after every MigrateColumnToDouble entry in the list.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("UnsealedRoads_archived", "planNumber", "varchar", 254, true));

            //make sure we still have columns for validation
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Civil", "dimensionsCapacity", "float", 0, true));
            // These eight table/column pairs are the same ones given to MigrateColumnToDouble
            // above, now named a second time with float and size 0. Because these lines are queued
            // after the migration entries, they act on whatever the migration leaves behind.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Civil_archived", "dimensionsCapacity", "float", 0, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Structures", "dimensionsCapacity", "float", 0, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Structures_archived", "dimensionsCapacity", "float", 0, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SewerPlantAndEquipment", "dimensionsSize", "float", 0, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SewerPlantAndEquipment_archived", "dimensionsSize", "float", 0, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("WaterPlantAndEquipment", "dimensionsSize", "float", 0, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("WaterPlantAndEquipment_archived", "dimensionsSize", "float", 0, true));
            // dimensionsQuantity is set to float on thirty-four tables, each followed by its
            // archive, making sixty-eight lines. Unlike capacity and size, it has no
            // MigrateColumnToDouble step before it.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Artworks", "dimensionsQuantity", "float", 0, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Artworks_archived", "dimensionsQuantity", "float", 0, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("BuildingsPlantAndEquipment", "dimensionsQuantity", "float", 0, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("BuildingsPlantAndEquipment_archived", "dimensionsQuantity", "float", 0, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("BusShelters", "dimensionsQuantity", "float", 0, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("BusShelters_archived", "dimensionsQuantity", "float", 0, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("BusStop", "dimensionsQuantity", "float", 0, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("BusStop_archived", "dimensionsQuantity", "float", 0, true));
            // Civil appears earlier for dimensionsCapacity and appears here again for a different
            // column, dimensionsQuantity.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Civil", "dimensionsQuantity", "float", 0, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Civil_archived", "dimensionsQuantity", "float", 0, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("ElectricalComponants", "dimensionsQuantity", "float", 0, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("ElectricalComponants_archived", "dimensionsQuantity", "float", 0, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("EquipmentAndFurniture", "dimensionsQuantity", "float", 0, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("EquipmentAndFurniture_archived", "dimensionsQuantity", "float", 0, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("EquipmentAndPlant", "dimensionsQuantity", "float", 0, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("EquipmentAndPlant_archived", "dimensionsQuantity", "float", 0, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("EquipmentRoads", "dimensionsQuantity", "float", 0, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("EquipmentRoads_archived", "dimensionsQuantity", "float", 0, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("EquipmentSewerage", "dimensionsQuantity", "float", 0, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("EquipmentSewerage_archived", "dimensionsQuantity", "float", 0, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("EquipmentWater", "dimensionsQuantity", "float", 0, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("EquipmentWater_archived", "dimensionsQuantity", "float", 0, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Fleet", "dimensionsQuantity", "float", 0, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Fleet_archived", "dimensionsQuantity", "float", 0, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("FleetPlantAndEquipment", "dimensionsQuantity", "float", 0, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("FleetPlantAndEquipment_archived", "dimensionsQuantity", "float", 0, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("IntersectionRoads", "dimensionsQuantity", "float", 0, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("IntersectionRoads_archived", "dimensionsQuantity", "float", 0, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Lagoon", "dimensionsQuantity", "float", 0, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Lagoon_archived", "dimensionsQuantity", "float", 0, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Mechanical", "dimensionsQuantity", "float", 0, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Mechanical_archived", "dimensionsQuantity", "float", 0, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("OpenSpaceFurniture", "dimensionsQuantity", "float", 0, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("OpenSpaceFurniture_archived", "dimensionsQuantity", "float", 0, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("PlayEquipment", "dimensionsQuantity", "float", 0, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("PlayEquipment_archived", "dimensionsQuantity", "float", 0, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SewerageEquipmentAndCivil", "dimensionsQuantity", "float", 0, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SewerageEquipmentAndCivil_archived", "dimensionsQuantity", "float", 0, true));
            // SewerPlantAndEquipment is named both for dimensionsSize above and for
            // dimensionsQuantity here; the two are separate columns.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SewerPlantAndEquipment", "dimensionsQuantity", "float", 0, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SewerPlantAndEquipment_archived", "dimensionsQuantity", "float", 0, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SeweragePumps", "dimensionsQuantity", "float", 0, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SeweragePumps_archived", "dimensionsQuantity", "float", 0, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SewerTreatFacility", "dimensionsQuantity", "float", 0, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SewerTreatFacility_archived", "dimensionsQuantity", "float", 0, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SewerTreatmentSystems", "dimensionsQuantity", "float", 0, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SewerTreatmentSystems_archived", "dimensionsQuantity", "float", 0, true));
            // Signals is also changed by the scaling patch in this file, for its Raw columns. Two
            // patches therefore alter different columns of the same table.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Signals", "dimensionsQuantity", "float", 0, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Signals_archived", "dimensionsQuantity", "float", 0, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("StorageStructure", "dimensionsQuantity", "float", 0, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("StorageStructure_archived", "dimensionsQuantity", "float", 0, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("StreetFurniture", "dimensionsQuantity", "float", 0, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("StreetFurniture_archived", "dimensionsQuantity", "float", 0, true));
            // StreetLighting also gets its depreciationNumber change earlier in this constructor,
            // so two commands in this patch touch it.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("StreetLighting", "dimensionsQuantity", "float", 0, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("StreetLighting_archived", "dimensionsQuantity", "float", 0, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Structures", "dimensionsQuantity", "float", 0, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Structures_archived", "dimensionsQuantity", "float", 0, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("WaterDams", "dimensionsQuantity", "float", 0, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("WaterDams_archived", "dimensionsQuantity", "float", 0, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("WaterEquipmentAndCivil", "dimensionsQuantity", "float", 0, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("WaterEquipmentAndCivil_archived", "dimensionsQuantity", "float", 0, true));
            // WaterPlantAndEquipment, like its Sewer counterpart, gets both a dimensionsSize step
            // and this separate dimensionsQuantity step.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("WaterPlantAndEquipment", "dimensionsQuantity", "float", 0, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("WaterPlantAndEquipment_archived", "dimensionsQuantity", "float", 0, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("WaterReservoirs", "dimensionsQuantity", "float", 0, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("WaterReservoirs_archived", "dimensionsQuantity", "float", 0, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("WaterTreatFacility", "dimensionsQuantity", "float", 0, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("WaterTreatFacility_archived", "dimensionsQuantity", "float", 0, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("WaterTreatmentSystems", "dimensionsQuantity", "float", 0, true));
            // This is the last queued command. The constructor only fills SqlQueryCommand, and
            // nothing runs until the patch's commands are executed elsewhere.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("WaterTreatmentSystems_archived", "dimensionsQuantity", "float", 0, true));

        }
    }


}
