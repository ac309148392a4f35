namespace MyData.Admin.AutoPatches.NormalisePatches
{
    using System;
    using System.Collections.Generic;
    using Admin.Helpers;
    using MyData.Components.Patch;
    using Data;
    using Components;
    

    /// <summary>
    ///  Upgrade details for Normalise on default columns - WaterMetersAndService: meternumber to meternum
    /// </summary> 
    internal class NormaliseColumns109WaterMetersAndServiceOwner : SqlPatch
    {
        #region SqlPatch


        /// <summary>
        ///  Upgrade details for Normalise on default columns - WaterMetersAndService: meternumber to meternum
        /// </summary>
          public NormaliseColumns109WaterMetersAndServiceOwner()
        {

            // IgnoreError is false, so if either transfer fails, the patch fails.
            IgnoreError = false;

            
            // List of transfer rules 
            List<WhereClauseStructure> whereClauseStringList = new List<WhereClauseStructure> { new WhereClauseStructure { WhereClauseString = string.Format("meterNumber IS NOT NULL"), Operator = SqlConditionalOperator.OR } };
            // The  transfer
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_WithWhereClause_Command("WaterMetersAndService", "meterNumber", "meterNum", whereClauseStringList, true, false));
            // The same where-clause list is used for both tables, so it must not be cleared until
            // both commands have been built.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_WithWhereClause_Command("WaterMetersAndService_archived", "meterNumber", "meterNum", whereClauseStringList, true, false));
            // The list is cleared only after both commands are built.
            whereClauseStringList.Clear();

        }
        #endregion SqlPatch

        #region Patch properties



        /// <summary>
        /// Gets the description of the patch.
        /// </summary>
        public override string Description
        {
            // This is the text shown for the patch. The number 109 matches the class name.
            get { return "Normalise Columns 109 - WaterMetersAndService: meternumber to meternum"; }
        }

        /// <summary>
        /// Gets the <see cref="Cysalix.Core.IUniqueId">Unique Identifier</see> of the patch.
        /// </summary>
        public override Guid ID
        {
            // This GUID is the patch's unique identifier. It must stay the same and must not be
            // reused by another patch.
            get { return new Guid("{710C5343-AE79-45AA-B488-D21458F2EDB4}"); }
        }
         

        #endregion Patch properties


    }
}
