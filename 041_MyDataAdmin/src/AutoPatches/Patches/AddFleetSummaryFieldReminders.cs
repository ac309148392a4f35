/*
 * Registers six computed reminder fields for Fleet records. For each field, the constructor queues
 * three SQL commands in a fixed order. First it drops the scalar function if it already exists.
 * Then it creates the function again. Last, it inserts a SummaryFieldConfig row naming that
 * function under the 'Fleet' category, unless that row already exists. All six functions share one
 * body and differ only in the Fleet date column they read: warFinish, dueDate,
 * policePermitExpireDate, leasedFinish, renewal and cardExpDate. Each step either replaces what is
 * there or checks first, so running the patch again rebuilds the functions without adding
 * duplicate config rows.
 */
using Cysalix.Data.Database;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using MyData.Components.Patch;
using System;

namespace MyData.Admin.AutoPatches.Patches
{
    /// <summary>
    /// All of this patch's SQL is assembled in the constructor; ID and Description only return
    /// constant values.
    /// </summary>
    class AddFleetSummaryFieldReminders : SqlPatch
    {
        /// <summary>
        /// Built from the same literal on every call, so the value never varies between runs.
        /// </summary>
        public override Guid ID
        {
            get { return new Guid("{AC25CD1C-8C0F-4C31-8204-FAFCA4EB8A30}"); }
        }

        public override string Description
        {
            get { return "Add Fleet Summary Field Reminders"; }
        }

        /// <summary>
        /// Within each group the order matters. The function must exist before a config row names
        /// it. The drop must come before the create, because CREATE FUNCTION fails when an object
        /// with that name already exists.
        /// </summary>
        public AddFleetSummaryFieldReminders()
        {
            #region Warranty
            // Dropping first lets the create below succeed on a database that already has this
            // function, and it replaces any earlier body with this one.
            this.SqlQueryCommand.Add(@"IF object_id('fnMYD_Fleet_WarrantyExpireDate') is not NULL
               DROP FUNCTION fnMYD_Fleet_WarrantyExpireDate
            ");
            // CREATE FUNCTION must be the first statement in its batch, so it is queued as a
            // separate command rather than joined to the drop. The function reads warFinish for
            // the Fleet row whose uniqueID equals @UniqueID. It counts day boundaries from today
            // with DATEDIFF and adds a label: below 0 gives 'Expired', 0 or 1 gives 'Due Today',
            // 2–7 'Due in 1 Week', 8–30 'Due in 1 Month' and 31–90 'Due in 3 Months'. For example,
            // a date 20 days ahead returns the date in style 106 (dd mon yyyy) followed by ' (Due
            // in 1 Month)'.
            this.SqlQueryCommand.Add(@"CREATE FUNCTION dbo.fnMYD_Fleet_WarrantyExpireDate(@CategoryIdentifier varchar(50), @CurrentTableName varchar(50),@ArchiveTableName varchar(50), @UniqueID int ,@ArchiveTimestamp datetime) 
            RETURNS varchar(254)  
            AS  
            BEGIN 
 
	            DECLARE @date DATETIME = (SELECT TOP 1 warFinish FROM Fleet WHERE uniqueID = @UniqueID)
    
               DECLARE @diff int = DATEDIFF(DAY,GETDATE(),@date)
   
               DECLARE @strDate varchar(20) = (SELECT CONVERT(VARCHAR(11), @date, 106) AS [DD MON YYYY])

               DECLARE @ret varchar(254) = @strDate + ISNULL(' (' + CASE WHEN @diff < 0 THEN 'Expired' WHEN @diff <=1 THEN 'Due Today' WHEN @diff <= 7 THEN 'Due in 1 Week' WHEN @diff <= 30 THEN 'Due in 1 Month' WHEN @diff <= 90 THEN 'Due in 3 Months' END +')', '')
    
               -- Return output 
               RETURN @ret;  
            END; 
            ");

            // The IF NOT EXISTS check matches on both FieldFunctionName and CategoryIdentifier. A
            // rerun therefore leaves the existing row and its FieldUniqueID unchanged; only the
            // first run gets a new NEWID(). FieldFormatString is stored as NULL.
            this.SqlQueryCommand.Add(@"IF NOT EXISTS (SELECT TOP 1 * FROM [SummaryFieldConfig] WHERE FieldFunctionName = 'fnMYD_Fleet_WarrantyExpireDate' AND CategoryIdentifier = 'Fleet')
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
				               ,'Warranty Expiry'
				               ,'fnMYD_Fleet_WarrantyExpireDate'
				               ,Null)
		            END
            ");
            
        #endregion Warranty

        #region Registration
            // The same drop-before-create step as for warranty, here for the registration
            // function.
            this.SqlQueryCommand.Add(@"IF object_id('fnMYD_Fleet_RegistrationExpireDate') is not NULL
               DROP FUNCTION fnMYD_Fleet_RegistrationExpireDate
            ");
            // Same body as the warranty function, but it reads dueDate. Beyond 90 days the CASE
            // yields NULL, so ' (' + NULL + ')' is NULL and ISNULL turns it into an empty string,
            // leaving only the date. If the Fleet row or its date is missing, @strDate is NULL and
            // the whole result is NULL.
            this.SqlQueryCommand.Add(@"CREATE FUNCTION dbo.fnMYD_Fleet_RegistrationExpireDate(@CategoryIdentifier varchar(50), @CurrentTableName varchar(50),@ArchiveTableName varchar(50), @UniqueID int ,@ArchiveTimestamp datetime) 
            RETURNS varchar(254)  
            AS  
            BEGIN 
 
	            DECLARE @date DATETIME = (SELECT TOP 1 dueDate FROM Fleet WHERE uniqueID = @UniqueID)
    
               DECLARE @diff int = DATEDIFF(DAY,GETDATE(),@date)
   
               DECLARE @strDate varchar(20) = (SELECT CONVERT(VARCHAR(11), @date, 106) AS [DD MON YYYY])

               DECLARE @ret varchar(254) = @strDate + ISNULL(' (' + CASE WHEN @diff < 0 THEN 'Expired' WHEN @diff <=1 THEN 'Due Today' WHEN @diff <= 7 THEN 'Due in 1 Week' WHEN @diff <= 30 THEN 'Due in 1 Month' WHEN @diff <= 90 THEN 'Due in 3 Months' END +')', '')
    
               -- Return output 
               RETURN @ret; 
            END; 
            ");
            // Registers the function under the display name 'Registration Expiry'. It is skipped
            // when a 'Fleet' row for this function name already exists.
            this.SqlQueryCommand.Add(@"IF NOT EXISTS (SELECT TOP 1 * FROM [SummaryFieldConfig] WHERE FieldFunctionName = 'fnMYD_Fleet_RegistrationExpireDate' AND CategoryIdentifier = 'Fleet')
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
				               ,'Registration Expiry'
				               ,'fnMYD_Fleet_RegistrationExpireDate'
				               ,Null)
		            END
            ");
        #endregion Registration

        #region Police Permit
            // Drop step for the police permit function; it must run before the create that
            // follows.
            this.SqlQueryCommand.Add(@"IF object_id('fnMYD_Fleet_PolicePermitExpireDate') is not NULL
               DROP FUNCTION fnMYD_Fleet_PolicePermitExpireDate");
            // Reads policePermitExpireDate. A date due tomorrow gives a diff of 1, so it is
            // labelled 'Due Today', the same as a date due today.
            this.SqlQueryCommand.Add(@"CREATE FUNCTION dbo.fnMYD_Fleet_PolicePermitExpireDate(@CategoryIdentifier varchar(50), @CurrentTableName varchar(50),@ArchiveTableName varchar(50), @UniqueID int ,@ArchiveTimestamp datetime) 
            RETURNS varchar(254)  
            AS  
            BEGIN 
 
	            DECLARE @date DATETIME = (SELECT TOP 1 policePermitExpireDate FROM Fleet WHERE uniqueID = @UniqueID)
    
               DECLARE @diff int = DATEDIFF(DAY,GETDATE(),@date)
   
               DECLARE @strDate varchar(20) = (SELECT CONVERT(VARCHAR(11), @date, 106) AS [DD MON YYYY])

               DECLARE @ret varchar(254) = @strDate + ISNULL(' (' + CASE WHEN @diff < 0 THEN 'Expired' WHEN @diff <=1 THEN 'Due Today' WHEN @diff <= 7 THEN 'Due in 1 Week' WHEN @diff <= 30 THEN 'Due in 1 Month' WHEN @diff <= 90 THEN 'Due in 3 Months' END +')', '')
    
               -- Return output 
               RETURN @ret; 
            END");
            // Adds the 'Police Permit Expiry' config row if it is not already there.
            this.SqlQueryCommand.Add(@"IF NOT EXISTS (SELECT TOP 1 * FROM [SummaryFieldConfig] WHERE FieldFunctionName = 'fnMYD_Fleet_PolicePermitExpireDate' AND CategoryIdentifier = 'Fleet')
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
				               ,'Police Permit Expiry'
				               ,'fnMYD_Fleet_PolicePermitExpireDate'
				               ,Null)
		            END");
        #endregion Police Permit

        #region Lease
            this.SqlQueryCommand.Add(@"IF object_id('fnMYD_Fleet_LeaseExpireDate') is not NULL
               DROP FUNCTION fnMYD_Fleet_LeaseExpireDate");
            // Reads leasedFinish. DATEDIFF with DAY counts midnight crossings, so the time of day
            // in either value does not change the label. A lease that ended yesterday gives -1 and
            // 'Expired'.
            this.SqlQueryCommand.Add(@"CREATE FUNCTION dbo.fnMYD_Fleet_LeaseExpireDate(@CategoryIdentifier varchar(50), @CurrentTableName varchar(50),@ArchiveTableName varchar(50), @UniqueID int ,@ArchiveTimestamp datetime) 
            RETURNS varchar(254)  
            AS  
            BEGIN 
 
	            DECLARE @date DATETIME = (SELECT TOP 1 leasedFinish FROM Fleet WHERE uniqueID = @UniqueID)
    
               DECLARE @diff int = DATEDIFF(DAY,GETDATE(),@date)
   
               DECLARE @strDate varchar(20) = (SELECT CONVERT(VARCHAR(11), @date, 106) AS [DD MON YYYY])

               DECLARE @ret varchar(254) = @strDate + ISNULL(' (' + CASE WHEN @diff < 0 THEN 'Expired' WHEN @diff <=1 THEN 'Due Today' WHEN @diff <= 7 THEN 'Due in 1 Week' WHEN @diff <= 30 THEN 'Due in 1 Month' WHEN @diff <= 90 THEN 'Due in 3 Months' END +')', '')
    
               -- Return output 
               RETURN @ret; 
            END");
            // Adds the 'Lease Expiry' config row if it is not already there.
            this.SqlQueryCommand.Add(@"IF NOT EXISTS (SELECT TOP 1 * FROM [SummaryFieldConfig] WHERE FieldFunctionName = 'fnMYD_Fleet_LeaseExpireDate' AND CategoryIdentifier = 'Fleet')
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
				               ,'Lease Expiry'
				               ,'fnMYD_Fleet_LeaseExpireDate'
				               ,Null)
		            END");
        #endregion Lease

        #region Insurance
            this.SqlQueryCommand.Add(@"IF object_id('fnMYD_Fleet_InsuranceExpireDate') is not NULL
               DROP FUNCTION fnMYD_Fleet_InsuranceExpireDate");
            // Reads the renewal column as the insurance date; the label thresholds are the same as
            // for the other five functions.
            this.SqlQueryCommand.Add(@"CREATE FUNCTION dbo.fnMYD_Fleet_InsuranceExpireDate(@CategoryIdentifier varchar(50), @CurrentTableName varchar(50),@ArchiveTableName varchar(50), @UniqueID int ,@ArchiveTimestamp datetime) 
            RETURNS varchar(254)  
            AS  
            BEGIN 
 
	            DECLARE @date DATETIME = (SELECT TOP 1 renewal FROM Fleet WHERE uniqueID = @UniqueID)
    
               DECLARE @diff int = DATEDIFF(DAY,GETDATE(),@date)
   
               DECLARE @strDate varchar(20) = (SELECT CONVERT(VARCHAR(11), @date, 106) AS [DD MON YYYY])

               DECLARE @ret varchar(254) = @strDate + ISNULL(' (' + CASE WHEN @diff < 0 THEN 'Expired' WHEN @diff <=1 THEN 'Due Today' WHEN @diff <= 7 THEN 'Due in 1 Week' WHEN @diff <= 30 THEN 'Due in 1 Month' WHEN @diff <= 90 THEN 'Due in 3 Months' END +')', '')
    
               -- Return output 
               RETURN @ret; 
            END");
            // Adds the 'Insurance Expiry' config row if it is not already there.
            this.SqlQueryCommand.Add(@"IF NOT EXISTS (SELECT TOP 1 * FROM [SummaryFieldConfig] WHERE FieldFunctionName = 'fnMYD_Fleet_InsuranceExpireDate' AND CategoryIdentifier = 'Fleet')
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
				               ,'Insurance Expiry'
				               ,'fnMYD_Fleet_InsuranceExpireDate'
				               ,Null)
		            END");
        #endregion Insurance

        #region Fuel Card
            this.SqlQueryCommand.Add(@"IF object_id('fnMYD_Fleet_FuelCardExpireDate') is not NULL
               DROP FUNCTION fnMYD_Fleet_FuelCardExpireDate");
            // Reads cardExpDate. A card date 91 or more days away shows only the formatted date,
            // with no bracketed label.
            this.SqlQueryCommand.Add(@"CREATE FUNCTION dbo.fnMYD_Fleet_FuelCardExpireDate(@CategoryIdentifier varchar(50), @CurrentTableName varchar(50),@ArchiveTableName varchar(50), @UniqueID int ,@ArchiveTimestamp datetime) 
            RETURNS varchar(254)  
            AS  
            BEGIN 
 
	            DECLARE @date DATETIME = (SELECT TOP 1 cardExpDate FROM Fleet WHERE uniqueID = @UniqueID)
    
               DECLARE @diff int = DATEDIFF(DAY,GETDATE(),@date)
   
               DECLARE @strDate varchar(20) = (SELECT CONVERT(VARCHAR(11), @date, 106) AS [DD MON YYYY])

               DECLARE @ret varchar(254) = @strDate + ISNULL(' (' + CASE WHEN @diff < 0 THEN 'Expired' WHEN @diff <=1 THEN 'Due Today' WHEN @diff <= 7 THEN 'Due in 1 Week' WHEN @diff <= 30 THEN 'Due in 1 Month' WHEN @diff <= 90 THEN 'Due in 3 Months' END +')', '')
    
               -- Return output 
               RETURN @ret; 
            END");
            // Last config row, 'Fuel Card Expiry'; it is inserted only after its function has been
            // created above.
            this.SqlQueryCommand.Add(@"IF NOT EXISTS (SELECT TOP 1 * FROM [SummaryFieldConfig] WHERE FieldFunctionName = 'fnMYD_Fleet_FuelCardExpireDate' AND CategoryIdentifier = 'Fleet')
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
				               ,'Fuel Card Expiry'
				               ,'fnMYD_Fleet_FuelCardExpireDate'
				               ,Null)
		            END
            ");
        #endregion Fuel Card
        }
    }
}
