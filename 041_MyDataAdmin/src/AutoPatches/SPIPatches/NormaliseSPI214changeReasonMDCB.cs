/*
 * Adds one combo-box entry per asset category, with the fixed text 'SPI changed from Condition to
 * Severity', under the changeReasonMDCB collection. Unlike the other patches, it takes an
 * asset-register service through an internal constructor and sets IgnoreError to true.
 */
using System;
using MyData.Components.Patch;
using MyData.Components.Services;

namespace MyData.Admin.AutoPatches.SPIPatches
{
    class NormaliseSPI214changeReasonMDCB : SqlPatch
    {
        #region IPatch Members

        public override Guid ID
        {
            get { return new Guid("{C64A9B80-ED00-4C3B-BA1C-47DCC6A33A32}"); }
        }

        public override string Description
        {
            get {return "Service Potential Index Upgrade 214 - add Change Reason";}
        }

        internal NormaliseSPI214changeReasonMDCB(IAssetRegisterService assetRegisterService)
        {
            IgnoreError = true;
            // Without a service no categories can be read, so the patch is left with no commands.
            if (assetRegisterService == null) return;

            foreach (var c in assetRegisterService.GetAllAssetCategories())
            {
                // IF NOT EXISTS skips categories that already have this entry, so running the
                // patch again adds no duplicates. The category identifier is placed inside quotes
                // in the SQL: null becomes empty and each quote is doubled, so Roads 'A' is
                // written as Roads ''A''.
                SqlQueryCommand.Add(string.Format(@"IF NOT EXISTS (	SELECT TOP 1 * FROM [ComboBoxItems]	WHERE [collectionName] = 'changeReasonMDCB' AND [parentFormName] = '{0}' AND itemValue ='SPI changed from Condition to Severity')
                                                                BEGIN
	                                                                INSERT INTO [dbo].[ComboBoxItems]
                                                                           ([collectionName]
                                                                           ,[parentFormName]
                                                                           ,[itemValue])
                                                                    VALUES ('changeReasonMDCB'
                                                                           ,'{0}'
                                                                           ,'SPI changed from Condition to Severity')
                                                                END", (c.Identifier ?? string.Empty).Replace("'", "''")));
            }
        }
        #endregion

    }
}
