/*
 * Queues T-SQL batches that copy values from older BridgeLvl2Inspection columns into newer ones:
 * grouping to componentGroup, quantity to unit, and condState1 to condState5 to cond1Percentage to
 * cond5Percentage. It also sets remainingLifeProfile on every row to one fixed text and widens
 * comment to varchar(max). Each copy and the widening are guarded by an INFORMATION_SCHEMA.COLUMNS
 * check on the column they read or alter, so a database without that column skips the step instead
 * of failing.
 */
using System;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.NormalisePatches
{
    internal class NormaliseColumns041BridgeLvl2 : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("{E36B4953-096C-4540-A01A-030429C9BCC3}"); }
        }

        public override string Description
        {
            get { return "Normalise Columns 41 - Bridge Level 2 upgrade"; }
        }

        public NormaliseColumns041BridgeLvl2()
        {
            IgnoreError = false;

			// The UPDATE is built as a string and run with EXEC so that SQL Server compiles it
			// only when the branch runs. Written directly, the whole batch would fail to compile
			// on a missing [grouping] column, even though the IF guards it.
			SqlQueryCommand.Add(@"IF EXISTS (Select * from INFORMATION_SCHEMA.COLUMNS
			                        where TABLE_NAME = 'BridgeLvl2Inspection' and COLUMN_NAME='grouping')
				                        BEGIN
											DECLARE @STRSQL varchar(max)
                                            SET @STRSQL = 'UPDATE BridgeLvl2Inspection SET [componentGroup] = [grouping]'
											EXEC(@STRSQL)
										END "); 
			
			// Copies quantity into unit with no explicit conversion, so the stored values must
			// convert implicitly to unit's type or the EXEC fails.
			SqlQueryCommand.Add(@"IF EXISTS (Select * from INFORMATION_SCHEMA.COLUMNS
			                        where TABLE_NAME = 'BridgeLvl2Inspection' and COLUMN_NAME='quantity')
				                        BEGIN
											DECLARE @STRSQL varchar(max)
                                            SET @STRSQL = 'UPDATE BridgeLvl2Inspection SET [unit] = [quantity]'
											EXEC(@STRSQL)
										END ");
			
			// The five condition-state blocks share one pattern, condStateN into condNPercentage.
			// Each block is checked separately, so some source columns may be present while others
			// are not.
			SqlQueryCommand.Add(@"IF EXISTS (Select * from INFORMATION_SCHEMA.COLUMNS
			                        where TABLE_NAME = 'BridgeLvl2Inspection' and COLUMN_NAME='condState1')
				                        BEGIN
											DECLARE @STRSQL varchar(max)
                                            SET @STRSQL = 'UPDATE BridgeLvl2Inspection SET [cond1Percentage] = [condState1]'
											EXEC(@STRSQL)
										END ");
			
			SqlQueryCommand.Add(@"IF EXISTS (Select * from INFORMATION_SCHEMA.COLUMNS
			                        where TABLE_NAME = 'BridgeLvl2Inspection' and COLUMN_NAME='condState2')
				                        BEGIN
											DECLARE @STRSQL varchar(max)
                                            SET @STRSQL = 'UPDATE BridgeLvl2Inspection SET [cond2Percentage] = [condState2]'
											EXEC(@STRSQL)
										END ");
			
			SqlQueryCommand.Add(@"IF EXISTS (Select * from INFORMATION_SCHEMA.COLUMNS
			                        where TABLE_NAME = 'BridgeLvl2Inspection' and COLUMN_NAME='condState3')
				                        BEGIN
											DECLARE @STRSQL varchar(max)
                                            SET @STRSQL = 'UPDATE BridgeLvl2Inspection SET [cond3Percentage] = [condState3]'
											EXEC(@STRSQL)
										END ");
			
			SqlQueryCommand.Add(@"IF EXISTS (Select * from INFORMATION_SCHEMA.COLUMNS
			                        where TABLE_NAME = 'BridgeLvl2Inspection' and COLUMN_NAME='condState4')
				                        BEGIN
											DECLARE @STRSQL varchar(max)
                                            SET @STRSQL = 'UPDATE BridgeLvl2Inspection SET [cond4Percentage] = [condState4]'
											EXEC(@STRSQL)
										END ");
			
			SqlQueryCommand.Add(@"IF EXISTS (Select * from INFORMATION_SCHEMA.COLUMNS
			                        where TABLE_NAME = 'BridgeLvl2Inspection' and COLUMN_NAME='condState5')
				                        BEGIN
											DECLARE @STRSQL varchar(max)
                                            SET @STRSQL = 'UPDATE BridgeLvl2Inspection SET [cond5Percentage] = [condState5]'
											EXEC(@STRSQL)
										END ");
			
			// There is no existence check and no WHERE clause here, so every row's
			// remainingLifeProfile is overwritten each time this batch runs. The doubled quotes
			// inside the string become single quotes in the inner statement.
			SqlQueryCommand.Add(@"BEGIN
									DECLARE @STRSQL varchar(max)
                                    SET @STRSQL = 'UPDATE BridgeLvl2Inspection SET [remainingLifeProfile] = ''Cysalix BM profile - Structure'''
									EXEC(@STRSQL)
								END ");			               										   										   															

			// The ALTER also goes through EXEC behind the check, so a table without a comment
			// column passes this step without error.
			SqlQueryCommand.Add(@"IF EXISTS (Select * from INFORMATION_SCHEMA.COLUMNS
			                        where TABLE_NAME = 'BridgeLvl2Inspection' and COLUMN_NAME='comment')
				                        BEGIN
											DECLARE @STRSQL varchar(max)
                                            SET @STRSQL = 'ALTER TABLE [BridgeLvl2Inspection] ALTER COLUMN [comment] varchar(max)'
											EXEC(@STRSQL)
										END ");								
		}
    }
}
