/*
 * Copies the values of the older surfaceType and addAreaType columns into surfaceTypeIRIS and
 * addAreaTypeIRIS, for both SealedRoadsIRIS and SealedRoadsIRIS_archived. Each of the four
 * commands first checks INFORMATION_SCHEMA.COLUMNS for the source column and runs its UPDATE only
 * when that column is there, so a table without the old column is left as it is.
 */
using MyData.Components.Component;
using MyData.Components.Patch;
using System;

namespace MyData.Admin.AutoPatches.NormalisePatches
{
    internal class NormaliseColumns042Iris : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("{3EAC93C3-9FD1-46E6-9E2B-064C08E82BBD}"); }
        }

        public override string Description
        {
            get { return "Normalise Columns 42 - Migrate IRIS columns"; }
        }

        public NormaliseColumns042Iris()
        {
            IgnoreError = false;

            //Sealed Roads
            SqlQueryCommand.Add(@"IF EXISTS (Select * from INFORMATION_SCHEMA.COLUMNS
			                        where TABLE_NAME = 'SealedRoadsIRIS' and COLUMN_NAME='surfaceType')
				                        BEGIN
											DECLARE @STRSQL varchar(max)
                                            SET @STRSQL = 'UPDATE SealedRoadsIRIS SET [surfaceTypeIRIS] = [surfaceType]'
											EXEC(@STRSQL)
										END " );

            // The UPDATE is built as a string and run through EXEC so SQL Server compiles it only
            // after the IF has found the source column; written inline, a missing column would
            // stop the whole batch from compiling.
            SqlQueryCommand.Add(@"IF EXISTS (Select * from INFORMATION_SCHEMA.COLUMNS
			                        where TABLE_NAME = 'SealedRoadsIRIS' and COLUMN_NAME='addAreaType')
				                        BEGIN
											DECLARE @STRSQL varchar(max)
                                            SET @STRSQL = 'UPDATE SealedRoadsIRIS SET [addAreaTypeIRIS] = [addAreaType]'
											EXEC(@STRSQL)
										END ");

            // The archived table gets the same two copies as the live table. Only the source
            // column is checked, so the surfaceTypeIRIS or addAreaTypeIRIS target must already
            // exist wherever the source column does.
            SqlQueryCommand.Add(@"IF EXISTS (Select * from INFORMATION_SCHEMA.COLUMNS
			                        where TABLE_NAME = 'SealedRoadsIRIS_archived' and COLUMN_NAME='surfaceType')
				                        BEGIN
											DECLARE @STRSQL varchar(max)
                                            SET @STRSQL = 'UPDATE SealedRoadsIRIS_archived SET [surfaceTypeIRIS] = [surfaceType]'
											EXEC(@STRSQL)
										END ");

            SqlQueryCommand.Add(@"IF EXISTS (Select * from INFORMATION_SCHEMA.COLUMNS
			                        where TABLE_NAME = 'SealedRoadsIRIS_archived' and COLUMN_NAME='addAreaType')
				                        BEGIN
											DECLARE @STRSQL varchar(max)
                                            SET @STRSQL = 'UPDATE SealedRoadsIRIS_archived SET [addAreaTypeIRIS] = [addAreaType]'
											EXEC(@STRSQL)
										END ");

        }
    }
}
