/*
 * Queues SQL, in the constructor, that fills five raw-value columns of Irrigation and
 * Irrigation_archived from their condition columns. It then seeds ComboBoxItems with the distinct
 * raw values found in Irrigation and adds a 1:1 scaling for each raw/condition pair. Everything is
 * appended to the inherited SqlQueryCommand list, so the order of the Add calls is the order the
 * statements are queued. The raw columns are filled first because the combo inserts and the
 * scaling calls read them. The update and scaling text comes from PatchHelper calls given a table
 * name plus source and target column names.
 */
using System;
using System.Collections.Generic;

using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.NormalisePatches
{
    internal class NormaliseColumns034_IrrigationMatrices : SqlPatch
    {
        public override Guid ID
        {
            get
            {
                // A fixed literal, so every instance of this patch reports the same ID.
                return new Guid("{0E0A5C97-E5CE-452F-BB43-1A5BD811C8BF}");
            }
        }

        public override string Description
        {
            get
            {
                return "Migrate existing Irrigation condition scores into new raw value fields.";
            }
        }

        internal NormaliseColumns034_IrrigationMatrices()
        {
            // One clause list is reused for each column pair. At each call it holds a single IS
            // NOT NULL test on the source column, and the same list object is passed to both the
            // Irrigation and Irrigation_archived commands, so both tables are filtered alike.
            List<WhereClauseStructure> isNotNullWhereClauses = new List<WhereClauseStructure>()
            {
                new WhereClauseStructure()
                {
                    // string.Format with no arguments returns the text unchanged. The clause
                    // limits the copy to rows where the source column has a value.
                    WhereClauseString = string.Format("[cracking] IS NOT NULL"),
                    Operator = SqlConditionalOperator.AND
                }
            };
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_WithWhereClause_Command("Irrigation", "cracking", "crackingRaw", isNotNullWhereClauses, true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_WithWhereClause_Command("Irrigation_archived", "cracking", "crackingRaw", isNotNullWhereClauses, true, false));
            // Emptied before the next column's clause is added, so the next pair of commands is
            // built from that column's single test rather than from two clauses.
            isNotNullWhereClauses.Clear();

            isNotNullWhereClauses.Add(new WhereClauseStructure()
            {
                WhereClauseString = string.Format("[cracking] IS NOT NULL"),
                Operator = SqlConditionalOperator.AND
            });
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_WithWhereClause_Command("Irrigation", "cracking", "crackingRaw", isNotNullWhereClauses, true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_WithWhereClause_Command("Irrigation_archived", "cracking", "crackingRaw", isNotNullWhereClauses, true, false));
            isNotNullWhereClauses.Clear();

            isNotNullWhereClauses.Add(new WhereClauseStructure
            {
                WhereClauseString = string.Format("[structuralFiss] IS NOT NULL"),
                Operator = SqlConditionalOperator.AND
            });
            // The same pattern for structuralFiss: source column, its Raw target and one IS NOT
            // NULL clause, applied to the live and archived tables in turn.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_WithWhereClause_Command("Irrigation", "structuralFiss", "structuralFissRaw", isNotNullWhereClauses, true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_WithWhereClause_Command("Irrigation_archived", "structuralFiss", "structuralFissRaw", isNotNullWhereClauses, true, false));
            isNotNullWhereClauses.Clear();

            isNotNullWhereClauses.Add(new WhereClauseStructure()
            {
                WhereClauseString = string.Format("[structuralCrack] IS NOT NULL"),
                Operator = SqlConditionalOperator.AND
            });
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_WithWhereClause_Command("Irrigation", "structuralCrack", "structuralCrackRaw", isNotNullWhereClauses, true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_WithWhereClause_Command("Irrigation_archived", "structuralCrack", "structuralCrackRaw", isNotNullWhereClauses, true, false));
            isNotNullWhereClauses.Clear();

            isNotNullWhereClauses.Add(new WhereClauseStructure()
            {
                WhereClauseString = string.Format("[surfDamage] IS NOT NULL"),
                Operator = SqlConditionalOperator.AND
            });
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_WithWhereClause_Command("Irrigation", "surfDamage", "surfDamageRaw", isNotNullWhereClauses, true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_WithWhereClause_Command("Irrigation_archived", "surfDamage", "surfDamageRaw", isNotNullWhereClauses, true, false));
            isNotNullWhereClauses.Clear();

            isNotNullWhereClauses.Add(new WhereClauseStructure()
            {
                WhereClauseString = string.Format("[ancilCond] IS NOT NULL"),
                Operator = SqlConditionalOperator.AND
            });
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_WithWhereClause_Command("Irrigation", "ancilCond", "ancilCondRaw", isNotNullWhereClauses, true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_WithWhereClause_Command("Irrigation_archived", "ancilCond", "ancilCondRaw", isNotNullWhereClauses, true, false));
            isNotNullWhereClauses.Clear();


            // Unlike the calls above, these take no where clause and target only
            // Irrigation_archived, pairing each source column with its Condition column. The two
            // booleans are passed exactly as in the raw-value calls.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Irrigation_archived", "cracking", "crackingCondition", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Irrigation_archived", "structuralFiss", "structuralFissCondition", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Irrigation_archived", "structuralCrack", "structuralCrackCondition", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Irrigation_archived", "surfDamage", "surfDamageCondition", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Irrigation_archived", "ancilCond", "ancilCondition", true, false));

            // Adds each distinct non-null crackingRaw value from Irrigation that is not yet an
            // itemValue of the crackingConditionMDCB collection for the Irrigation form. Example:
            // raw values 2, 2, 3, with 3 already listed, insert a single row for 2. Only the live
            // table is read, not Irrigation_archived, and a rerun inserts nothing once every value
            // is listed.
            SqlQueryCommand.Add(@"INSERT INTO [ComboBoxItems]
                                   ([collectionName]
                                   ,[parentFormName]
                                   ,[itemValue])
                            SELECT DISTINCT 'crackingConditionMDCB', 'Irrigation', crackingRaw FROM Irrigation
                            where crackingRaw IS NOT NULL AND crackingRaw NOT IN (SELECT [itemValue]
                              FROM [dbo].[ComboBoxItems]
                              where collectionName='crackingConditionMDCB' AND parentFormName='Irrigation')");
            
            // The same insert for structuralFissRaw into structuralFissConditionMDCB. It must stay
            // after the raw column is filled above, since rows with a null raw value are skipped.
            SqlQueryCommand.Add(@"INSERT INTO [ComboBoxItems]
                                   ([collectionName]
                                   ,[parentFormName]
                                   ,[itemValue])
                            SELECT DISTINCT 'structuralFissConditionMDCB', 'Irrigation', structuralFissRaw FROM Irrigation
                            where structuralFissRaw IS NOT NULL AND structuralFissRaw NOT IN (SELECT [itemValue]
                              FROM [dbo].[ComboBoxItems]
                              where collectionName='structuralFissConditionMDCB' AND parentFormName='Irrigation')");

            SqlQueryCommand.Add(@"INSERT INTO [ComboBoxItems]
                                   ([collectionName]
                                   ,[parentFormName]
                                   ,[itemValue])
                            SELECT DISTINCT 'structuralCrackConditionMDCB', 'Irrigation', structuralCrackRaw FROM Irrigation
                            where structuralCrackRaw IS NOT NULL AND structuralCrackRaw NOT IN (SELECT [itemValue]
                              FROM [dbo].[ComboBoxItems]
                              where collectionName='structuralCrackConditionMDCB' AND parentFormName='Irrigation')");

            SqlQueryCommand.Add(@"INSERT INTO [ComboBoxItems]
                                   ([collectionName]
                                   ,[parentFormName]
                                   ,[itemValue])
                            SELECT DISTINCT 'surfDamageConditionMDCB', 'Irrigation', surfDamageRaw FROM Irrigation
                            where surfDamageRaw IS NOT NULL AND surfDamageRaw NOT IN (SELECT [itemValue]
                              FROM [dbo].[ComboBoxItems]
                              where collectionName='surfDamageConditionMDCB' AND parentFormName='Irrigation')");

            // Here the collection is named ancilConditionMDCB while the source column is
            // ancilCondRaw, matching the ancilCondition target used in the scaling call below.
            SqlQueryCommand.Add(@"INSERT INTO [ComboBoxItems]
                                   ([collectionName]
                                   ,[parentFormName]
                                   ,[itemValue])
                            SELECT DISTINCT 'ancilConditionMDCB', 'Irrigation', ancilCondRaw FROM Irrigation
                            where ancilCondRaw IS NOT NULL AND ancilCondRaw NOT IN (SELECT [itemValue]
                              FROM [dbo].[ComboBoxItems]
                              where collectionName='ancilConditionMDCB' AND parentFormName='Irrigation')");

            //Bulk 1:1 scaling for condition scores
            PatchHelper.CreateScaling1to1(SqlQueryCommand, "Irrigation", "crackingRaw", "crackingCondition");
            // CreateScaling1to1 receives the command list itself rather than returning text, so
            // whatever it adds is queued after the ComboBoxItems inserts. Each call pairs a raw
            // column with the condition column of the same measure.
            PatchHelper.CreateScaling1to1(SqlQueryCommand, "Irrigation", "structuralFissRaw", "structuralFissCondition");
            PatchHelper.CreateScaling1to1(SqlQueryCommand, "Irrigation", "structuralCrackRaw", "structuralCrackCondition");
            PatchHelper.CreateScaling1to1(SqlQueryCommand, "Irrigation", "surfDamageRaw", "surfDamageCondition");
            PatchHelper.CreateScaling1to1(SqlQueryCommand, "Irrigation", "ancilCondRaw", "ancilCondition");
        }
    }
}
