/*
 * Builds and runs a T-SQL script that installs an AFTER INSERT trigger on a given table, and the
 * trigger stamps new rows with a generated AssetID. GetCommandString puts the table name into
 * every <TableName> placeholder. ExecuteCommand splits the result at its GO separator and runs
 * each batch on the caller's command, so any existing trigger is dropped before the new one is
 * created.
 */
using System;
using System.Data.Common;
using System.Linq;
using System.Text.RegularExpressions;

namespace MyData.Admin.SQLTemplates
{
    public class AssetIDTriggerTemplate : ISQLTemplate
    {
        private string _tableName;

        /// <summary>
        /// The trigger acts only when two things hold: CategoryMasterPlugin links this table to the
        /// create-new plugin, and CategoryPattern has an enabled row with non-null IDLength and
        /// PaddingChar. A null Prefix becomes empty. The trigger reads one uniqueID from inserted,
        /// so each INSERT statement sets one AssetID. The number is the identity from a fresh
        /// GlobalIDSquence row. For example, identity 42 with length 6, pad '0' and prefix 'PM'
        /// gives STR(42,6) '    42', then 'PM000042'. Identity 1234567 is longer than 6, so it
        /// gives 'PM1234567' with no padding.
        /// </summary>
        private string templateCommand = @"
        IF OBJECT_ID('<TableName>_AssetIDTrigger') IS NOT NULL DROP trigger <TableName>_AssetIDTrigger    
        GO
        Create TRIGGER <TableName>_AssetIDTrigger
        ON  <TableName>
            AFTER INSERT AS 
            BEGIN
	        SET NOCOUNT ON;
            Declare @uniqueID as numeric
            Declare @assetID as varchar(50)
            Declare @globalID as numeric	
            Declare @prefix as varchar(10)
            Declare @generatedID as varchar(50)
            Declare @idlength as int
            Declare @paddingChar as varchar(1)
            --	Validate insert 
            IF EXISTS (  select * from [CategoryMasterPlugin]
                        where CategoryIdentifier = '<TableName>'
                        and PluginIdentifier = 'MyData.Components.CategoryConfig.CreateNewPluginManager+MyDataCreateNew')
            Begin
                    SET @uniqueID = (SELECT TOP 1 uniqueID FROM inserted)    
                
                    select  
                    @prefix= Prefix,
                    @idlength= IDLength,
                    @paddingChar= PaddingChar  
                    from CategoryPattern where CategoryTableName = '<TableName>' and IsOnFlag = 1
                    if @idlength is not null and @paddingChar is not null
	                    begin
                            if @prefix is null 
                                 set @prefix = ''
                            
                            insert into  [GlobalIDSquence] default values 
                            set @globalID = SCOPE_IDENTITY()
	                        if(LEN(@globalID) > @idlength)
								set @generatedID =  @prefix + STR(@globalID, LEN(@globalID))
	                        else
								set @generatedID =  @prefix + replace(str(@globalID,@idlength),' ',@paddingChar)
	                        UPDATE <TableName> SET AssetID = @generatedID WHERE uniqueID = @uniqueID
	                    end
            END 
            END";

        public AssetIDTriggerTemplate(string tableName)
        {
            _tableName = tableName;
        }

        public string GetCommandString()
        {
            var retString = "";

           
            retString = templateCommand.Replace("<TableName>", _tableName);

            return retString;
        }

        public bool ExecuteCommand(DbCommand command)
        {
            // The split happens wherever the upper-case letters GO match. GO is a client batch
            // separator that the server rejects, and CREATE TRIGGER must start its own batch. The
            // pieces run in order on the same command, and each one overwrites CommandText. A
            // server error from ExecuteNonQuery propagates to the caller; the method never returns
            // false.
            var go = new Regex("GO");
            var splitedlist = go.Split(GetCommandString());

            if (splitedlist != null && splitedlist.Count() > 0)
            {
                foreach (string str in splitedlist)
                {
                    command.CommandText = str;
                    command.ExecuteNonQuery();
                }
            }
            return true;
        }
    }
}
