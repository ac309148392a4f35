/*
 * Defines a database patch that recreates the SQL scalar function fnMYD_Fleet_InspectionDate and
 * registers it as a Fleet summary field. The constructor queues three SQL texts in
 * SqlQueryCommand: drop any existing copy of the function, create it, then insert a
 * SummaryFieldConfig row only if one is absent. The function looks up inspectDate for the given
 * uniqueID in Fleet and returns it as a "dd mon yyyy" string followed by a due-status suffix.
 */
using System;

using MyData.Admin.Helpers;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.Patches
{
    class AddInspectionDateFunction : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("{75DEFB37-A9C7-43D2-9F7E-0EC905200197}"); }
        }

        public override string Description
        {
            get { return "Add Inspection Date function to existing reminders"; }
        }

        public AddInspectionDateFunction()
        {

            SqlQueryCommand.Add(@"  SET ANSI_NULLS ON
                                    SET QUOTED_IDENTIFIER ON

                                    IF object_id('dbo.fnMYD_Fleet_InspectionDate') IS NOT NULL
                                    BEGIN
                                        DROP FUNCTION [dbo].[fnMYD_Fleet_InspectionDate]
                                    END
            ");

            // Example: a date 5 days ahead gives "DD MON YYYY (Due in 1 Week)". A date more than
            // 90 days ahead matches no CASE branch, so only the date is returned.
            SqlQueryCommand.Add(
@"CREATE FUNCTION [dbo].[fnMYD_Fleet_InspectionDate](@CategoryIdentifier varchar(50), @CurrentTableName varchar(50),@ArchiveTableName varchar(50), @UniqueID int ,@ArchiveTimestamp datetime) 
            RETURNS varchar(254)  
            AS  
            BEGIN 
 
	            DECLARE @date DATETIME = (SELECT TOP 1 inspectDate FROM Fleet WHERE uniqueID = @UniqueID)
    
               DECLARE @diff int = DATEDIFF(DAY,GETDATE(),@date)
   
               DECLARE @strDate varchar(20) = (SELECT CONVERT(VARCHAR(11), @date, 106) AS [DD MON YYYY])

               DECLARE @ret varchar(254) = @strDate + ISNULL(' (' + CASE WHEN @diff < 0 THEN 'Expired' WHEN @diff <=1 THEN 'Due Today' WHEN @diff <= 7 THEN 'Due in 1 Week' WHEN @diff <= 30 THEN 'Due in 1 Month' WHEN @diff <= 90 THEN 'Due in 3 Months' END +')', '')
    
               -- Return output 
               RETURN @ret; 
            END; 
            ");

            // The NOT EXISTS guard matches on both function name and category, so running this
            // again leaves a single row. NEWID gives the row a fresh FieldUniqueID.
            SqlQueryCommand.Add(
@"IF NOT EXISTS (SELECT TOP 1 * FROM [SummaryFieldConfig] WHERE FieldFunctionName = 'fnMYD_Fleet_InspectionDate' AND CategoryIdentifier = 'Fleet')
	            BEGIN
		            INSERT INTO [dbo].[SummaryFieldConfig]
				               ([FieldUniqueID]
				               ,[CategoryIdentifier]
				               ,[FieldName]
				               ,[FieldFunctionName]
				               ,[FieldFormatString])
			             VALUES
				               (NEWID()
				               ,'Fleet'
				               ,'Inspection Date'
				               ,'fnMYD_Fleet_InspectionDate'
				               ,Null)
		            END
            ");
        }
    }
}
