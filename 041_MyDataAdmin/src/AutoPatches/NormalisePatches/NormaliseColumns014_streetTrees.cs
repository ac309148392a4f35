/*
 * Builds, in its constructor, a list of SQL that moves Street Trees data onto shared column names.
 * Two column pairs go to PatchHelper for both StreetTrees and StreetTrees_archived, direct UPDATEs
 * follow, and a final INSERT copies the StreetTrees form's totalConditionMDCB combo box items into
 * a mainSPIMDCB collection with the same parentFormName and itemValue.
 */
using System;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.NormalisePatches
{
    class NormaliseColumns014_streetTrees:SqlPatch
    {
        public override Guid ID
        {
            get { return new System.Guid("49250796-013B-4E07-B3E6-3E73EC797DB2"); }
        }

        public override string Description
        {
            get { return "Normalise Columns 14 - Street Trees"; }
        }

        public NormaliseColumns014_streetTrees()
        {
            this.IgnoreError = false;

            //normalise column names
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("StreetTrees", "supportOwner", "ownership", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("StreetTrees_archived", "supportOwner", "ownership", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("StreetTrees", "ownershipAgreement", "legislationDemarcationDetails", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("StreetTrees_archived", "ownershipAgreement", "legislationDemarcationDetails", true, false));


            // Only the live table is changed. ISNULL maps a missing URR to 0, so a row with URR
            // 250 gets dimensionsQuantity 1, while a row with null or 0 URR keeps its quantity.
            this.SqlQueryCommand.Add("UPDATE StreetTrees SET [dimensionsQuantity] = 1 WHERE ISNULL([URR],0) > 0");

            // There is no WHERE clause, so every row's mainSPI is overwritten with totalCondition,
            // including where totalCondition is null.
            this.SqlQueryCommand.Add("UPDATE StreetTrees SET [mainSPI] = [totalCondition]");
            this.SqlQueryCommand.Add("UPDATE StreetTrees_archived SET [mainSPI] = [totalCondition]");

            //normalise combo box
            this.SqlQueryCommand.Add("INSERT INTO [ComboBoxItems]\r\n                                   ([collectionName]\r\n                                   ,[parentFormName]\r\n                                   ,[itemValue])\r\n                             SELECT 'mainSPIMDCB' AS [collectionName]\r\n\t\t                          ,[parentFormName]\r\n\t\t                          ,[itemValue]\r\n\t                          FROM [ComboBoxItems]\r\n\t                          WHERE parentFormName ='StreetTrees' AND collectionName = 'totalConditionMDCB'");
        }

    }
}
