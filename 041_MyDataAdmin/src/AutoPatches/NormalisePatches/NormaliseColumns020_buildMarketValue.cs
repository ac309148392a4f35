/*
 * Queues SQL that renames Buildings Market Value columns, first for BuildingsMarketValue and then,
 * in the same order, for BuildingsMarketValue_archived. Each rename passes an old/new column pair
 * to PatchHelper.UpdateColumnValue_Command. Between the renames sits an UPDATE that sets
 * marketValueUnit from the renamed URR column. The closing combo box statements copy the
 * marketValueCondition items for mainSPI, rename the originals for totalCondition, and rename the
 * heritageBuilding items for heritage, so the form's lists follow the new column names.
 */
using System;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.NormalisePatches
{
    class NormaliseColumns020_buildMarketValue:SqlPatch
    {
        public override Guid ID
        {
            get { return new System.Guid("AEA26D41-C426-461D-A47D-2A6903FAA986"); }
        }

        public override string Description
        {
            get { return "Normalise Columns 20 - Buildings Market Value"; }
        }

        public NormaliseColumns020_buildMarketValue()
        {
            this.IgnoreError = false;

            //normalise column names
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingsMarketValue", "heritageBuilding", "heritage", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingsMarketValue", "marketValueCondition", "totalCondition", true, false));
            // marketValueCondition is the source for both totalCondition and mainSPI, in two
            // separate calls.
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingsMarketValue", "marketValueCondition", "mainSPI", true, false));            
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingsMarketValue", "marketValueRV", "marketValueURR", true, false));
            // This reads marketValueURR, so it must stay after the marketValueRV to marketValueURR
            // step. A row with marketValueURR 500 gets marketValueUnit 1, while a null or 0 value
            // is left alone.
            this.SqlQueryCommand.Add("UPDATE BuildingsMarketValue SET [marketValueUnit] =1 WHERE ISNULL(marketValueURR,0)>0");
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingsMarketValue", "marketValueInsuranceValue", "InsuranceValue", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingsMarketValue", "propertyPlanNum", "planNumber", true, false));

            // The archived table repeats the live-table steps line for line, including the unit
            // UPDATE.
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingsMarketValue_archived", "heritageBuilding", "heritage", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingsMarketValue_archived", "marketValueCondition", "totalCondition", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingsMarketValue_archived", "marketValueCondition", "mainSPI", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingsMarketValue_archived", "marketValueRV", "marketValueURR", true, false));
            this.SqlQueryCommand.Add("UPDATE BuildingsMarketValue_archived SET [marketValueUnit] =1 WHERE ISNULL(marketValueURR,0)>0");
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingsMarketValue_archived", "marketValueInsuranceValue", "InsuranceValue", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingsMarketValue_archived", "propertyPlanNum", "planNumber", true, false));

            //normalise combo box
            this.SqlQueryCommand.Add("INSERT INTO [ComboBoxItems]\r\n                                   ([collectionName]\r\n                                   ,[parentFormName]\r\n                                   ,[itemValue])\r\n                             SELECT DISTINCT REPLACE([collectionName],'marketValueCondition','mainSPI')\r\n                                  ,[parentFormName]\r\n                                  ,[itemValue]\r\n                              FROM [ComboBoxItems]\r\n                              WHERE parentFormName ='BuildingsMarketValue' AND collectionName like 'marketValueCondition%'");
            // This must run after the INSERT above, which selects the same 'marketValueCondition%'
            // rows. For example, 'marketValueConditionMDCB' is first copied as 'mainSPIMDCB', then
            // renamed to 'totalConditionMDCB'.
            this.SqlQueryCommand.Add("UPDATE [ComboBoxItems]\r\n                                   SET [collectionName] = REPLACE([collectionName],'marketValueCondition','totalCondition')\r\n                              WHERE parentFormName ='BuildingsMarketValue' AND collectionName like 'marketValueCondition%'");
            // heritageBuilding collections are only renamed, with no copy, matching the single
            // heritageBuilding to heritage column step.
            this.SqlQueryCommand.Add("UPDATE [ComboBoxItems]\r\n                                   SET [collectionName] = REPLACE([collectionName],'heritageBuilding','heritage')\r\n                              WHERE parentFormName ='BuildingsMarketValue' AND collectionName like 'heritageBuilding%'");
        }

    }
}
