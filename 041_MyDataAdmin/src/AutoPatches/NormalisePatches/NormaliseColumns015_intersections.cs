/*
 * Creates a database patch that rewrites intersection condition columns and seeds dropdown entries
 * for them. The constructor queues SQL on the inherited SqlQueryCommand list, and the same step is
 * always applied to both IntersectionRoads and IntersectionRoads_archived. Three condition
 * columns, mainSPI, apronSPI and infillSPI, are each set from totalCondition, and each then gets
 * ComboBoxItems rows under its own collection name.
 */
using System;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.NormalisePatches
{
    internal class NormaliseColumns015_intersections : SqlPatch
    {
        #region implementation

        /// <summary>
        /// A fixed identifier for this patch; every call builds a Guid with the same value.
        /// </summary>
        public override Guid ID
        {
            get { return new Guid("4CC3AB5B-0DB4-497F-B4B9-AF80CD1CB213"); }
        }

        public override string Description
        {
            get { return "Normalise Columns 15 - Intersections"; }
        }

        #endregion

        public NormaliseColumns015_intersections()
        {
            IgnoreError = false;

            // PatchHelper builds the SQL for each table and column-name pair. Its output is queued
            // like the literal statements below.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("IntersectionRoads", "mainResponsibility", "maintainedBy", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("IntersectionRoads_archived", "mainResponsibility", "maintainedBy", true, false));

            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("IntersectionRoads", "custodian", "legislationResponsibility", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("IntersectionRoads_archived", "custodian", "legislationResponsibility", true, false));

            SqlQueryCommand.Add("UPDATE IntersectionRoads SET [mainSPI] = [totalCondition]");
            SqlQueryCommand.Add("UPDATE IntersectionRoads_archived SET [mainSPI] = [totalCondition]");
            // Copies the existing totalConditionMDCB items for the IntersectionRoads form, keeping
            // their parentFormName and itemValue. This gives mainSPI the same options that
            // totalCondition had.
            SqlQueryCommand.Add(@"INSERT INTO [ComboBoxItems]
                                   ([collectionName]
                                   ,[parentFormName]
                                   ,[itemValue])
                             SELECT 'mainSPIMDCB' AS [collectionName]
		                          ,[parentFormName]
		                          ,[itemValue]
	                          FROM [ComboBoxItems]
	                          WHERE parentFormName ='IntersectionRoads' AND collectionName = 'totalConditionMDCB'");

            SqlQueryCommand.Add("UPDATE IntersectionRoads SET [apronSPI] = [totalCondition]");
            // The archived table must be updated before the next insert, because that insert reads
            // apronSPI from the archived rows.
            SqlQueryCommand.Add("UPDATE IntersectionRoads_archived SET [apronSPI] = [totalCondition]");
            // Builds the options from the values actually stored, not from the totalCondition
            // list. ISNULL(apronSPI,'') <> '' drops both NULL and empty values, and DISTINCT drops
            // repeats. For example, archived values 'Good', 'Good', 'Poor' and NULL insert only
            // 'Good' and 'Poor'.
            SqlQueryCommand.Add(@"INSERT INTO [ComboBoxItems]
                                   ([collectionName]
                                   ,[parentFormName]
                                   ,[itemValue])
                               SELECT DISTINCT 'apronSPIMDCB' AS [collectionName]
		                          ,'IntersectionRoads' as [parentFormName]
		                          ,[apronSPI]
	                          FROM [IntersectionRoads_archived]
	                          WHERE ISNULL(apronSPI,'') <>''");

            SqlQueryCommand.Add("UPDATE IntersectionRoads SET [infillSPI] = [totalCondition]");
            SqlQueryCommand.Add("UPDATE IntersectionRoads_archived SET [infillSPI] = [totalCondition]");
            
            // Works the same way as the apronSPI insert: it draws only on
            // IntersectionRoads_archived, so values found only in the live table add no items.
            SqlQueryCommand.Add(@"INSERT INTO [ComboBoxItems]
                                   ([collectionName]
                                   ,[parentFormName]
                                   ,[itemValue])
                               SELECT DISTINCT 'infillSPIMDCB' AS [collectionName]
		                          ,'IntersectionRoads' as [parentFormName]
		                          ,[infillSPI]
	                          FROM [IntersectionRoads_archived]
	                          WHERE ISNULL(infillSPI,'') <>''");

        }
    }
}
