/*
 * Queues SQL that moves Pathways fields onto shared names for both Pathways and Pathways_archived,
 * passing old/new column pairs to PatchHelper.UpdateColumnValue_Command. Two raw statements then
 * reshape the form's combo box collections. The condition column feeds two targets, totalCondition
 * and mainSPI, in separate calls. Its combo box items are split the same way: a copy is made for
 * mainSPI before the originals are renamed for totalCondition.
 */
using System;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.NormalisePatches
{
    class NormaliseColumns018_pathways : SqlPatch
    {
        public override Guid ID
        {
            get { return new System.Guid("C2F56298-39E9-4592-8006-5B118AD4BFCD"); }
        }

        public override string Description
        {
            get { return "Normalise Columns 18 - Pathways"; }
        }

        public NormaliseColumns018_pathways()
        {
            this.IgnoreError = false;

            //normalise column names
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Pathways", "condition", "totalCondition", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Pathways_archived", "condition", "totalCondition", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Pathways", "proposedYear", "actionProposedYear", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Pathways_archived", "proposedYear", "actionProposedYear", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Pathways", "width", "dimensionsWidth", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Pathways_archived", "width", "dimensionsWidth", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Pathways", "length", "dimensionsLength", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Pathways_archived", "length", "dimensionsLength", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Pathways", "depth", "dimensionsDepth", true, false)); 
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Pathways_archived", "depth", "dimensionsDepth", true, false)); 
            // condition is used a second time, here as the source for mainSPI, so totalCondition
            // and mainSPI are both fed from the same old column.
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Pathways", "condition", "mainSPI", true, false)); 
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Pathways_archived", "condition", "mainSPI", true, false)); 

            //normalise combo box
            this.SqlQueryCommand.Add("INSERT INTO [ComboBoxItems]\r\n                                   ([collectionName]\r\n                                   ,[parentFormName]\r\n                                   ,[itemValue])\r\n                             SELECT DISTINCT REPLACE([collectionName],'condition','mainSPI')\r\n                                  ,[parentFormName]\r\n                                  ,[itemValue]\r\n                              FROM [ComboBoxItems]\r\n                              WHERE parentFormName ='Pathways' AND collectionName like 'condition%'");
            // This rename must follow the INSERT above it, because both select the same
            // 'condition%' rows; run first, it would leave nothing to copy. For example,
            // 'conditionMDCB' is first copied as 'mainSPIMDCB', with DISTINCT dropping repeated
            // form/value rows in the copy. The original is then renamed 'totalConditionMDCB'.
            // REPLACE changes every occurrence of 'condition' in the name.
            this.SqlQueryCommand.Add("UPDATE [ComboBoxItems]\r\n                                   SET [collectionName] = REPLACE([collectionName],'condition','totalCondition')\r\n                              WHERE parentFormName ='Pathways' AND collectionName like 'condition%'");

        }

    }
}
