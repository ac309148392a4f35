/*
 * Queues plain SQL for the Irrigation table and its Irrigation_archived copy. The SPI columns are
 * filled from the condition columns, and a unit column is set to 1 wherever the matching URR value
 * is positive. Any new SPI value on the live table is then added to ComboBoxItems. The commands
 * are stored in order in SqlQueryCommand, so the inserts read SPI values that the earlier updates
 * wrote, provided the commands run in list order.
 */
using System;

using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.NormalisePatches
{
    internal class NormaliseColumns033_Irrigation : SqlPatch
    {
        public override Guid ID
        {
            get
            {
                return new Guid("{B121E177-AC26-4115-BCB0-C5E0E4C033A4}");
            }
        }

        public override string Description
        {
            get { return "Normalise Columns 32 - Street Lighting"; }
        }

        public NormaliseColumns033_Irrigation()
        {
            // Unlike the StreetLighting patch, this one leaves IgnoreError false.
            IgnoreError = false;
            

            // These copies have no WHERE clause, so every row's SPI value is overwritten,
            // including with NULL where the condition column is NULL.
            SqlQueryCommand.Add("UPDATE Irrigation SET [aboveSPI] = [totalCondition]");
            SqlQueryCommand.Add("UPDATE Irrigation SET [underSPI] = [underCondition]");
            // ISNULL turns a NULL URR into 0, so rows with no URR fail the test and keep their
            // current unit value.
            SqlQueryCommand.Add("UPDATE Irrigation SET [underUnit] = 1 WHERE ISNULL([underURR],0) >0");
            SqlQueryCommand.Add("UPDATE Irrigation SET [aboveUnit] = 1 WHERE ISNULL([aboveURR],0) >0");

            SqlQueryCommand.Add("UPDATE Irrigation_archived SET [aboveSPI] = [totalCondition]");
            SqlQueryCommand.Add("UPDATE Irrigation_archived SET [underSPI] = [underCondition]");
            SqlQueryCommand.Add("UPDATE Irrigation_archived SET [underUnit] = 1 WHERE ISNULL([underURR],0) >0");
            SqlQueryCommand.Add("UPDATE Irrigation_archived SET [aboveUnit] = 1 WHERE ISNULL([aboveURR],0) >0");

            // This inserts only distinct, non-null aboveSPI values that are not yet items of the
            // aboveSPIMDCB collection for the Irrigation form, so running it twice adds nothing
            // new. It reads the live table only, so values found just in the archive table are not
            // added.
            SqlQueryCommand.Add(@"INSERT INTO [ComboBoxItems]
                                   ([collectionName]
                                   ,[parentFormName]
                                   ,[itemValue])
                            SELECT DISTINCT 'aboveSPIMDCB', 'Irrigation', aboveSPI FROM Irrigation
                            where aboveSPI IS NOT NULL AND aboveSPI NOT IN (SELECT [itemValue]
                              FROM [dbo].[ComboBoxItems]
                              where collectionName='aboveSPIMDCB' AND parentFormName='Irrigation')");

            // This is the same insert for underSPI into the underSPIMDCB collection.
            SqlQueryCommand.Add(@"INSERT INTO [ComboBoxItems]
                                   ([collectionName]
                                   ,[parentFormName]
                                   ,[itemValue])
                            SELECT DISTINCT 'underSPIMDCB', 'Irrigation', underSPI FROM Irrigation
                            where underSPI IS NOT NULL AND underSPI NOT IN (SELECT [itemValue]
                              FROM [dbo].[ComboBoxItems]
                              where collectionName='underSPIMDCB' AND parentFormName='Irrigation')");


        }



    }
}
