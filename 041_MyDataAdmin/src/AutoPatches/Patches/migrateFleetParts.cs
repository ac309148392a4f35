/*
 * Moves fleet part data from the flat FleetParts table into a PartItem catalogue and into
 * FleetPart rows that point at it. A temporary SQL function, udf_TitleCase, is dropped if present,
 * created again, used to tidy the pt text columns, and dropped at the end. The PartItem insert
 * groups FleetParts by type, name and code. The FleetPart insert then joins each FleetParts row
 * back to PartItem on those three values, so the tidying must come first for the values to line
 * up. A last UPDATE fills an empty PartItem Name from Type.
 */
using System;

using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.Patches
{
    /// <summary>
    /// PartItem gets one row per type/name/code group, with ID numbered 1..n in that sort order.
    /// Within a group it takes the lowest supplier, unit and stock code and the highest rate; two
    /// rows for the same part with rates 10 and 12 give one PartItem with rate 12. Tidying has
    /// already turned null type, name or code into '', which lets those rows match in the join,
    /// since null never equals null. The LEFT JOIN gives every FleetParts row a FleetPart, with a
    /// null PartItem when no group matches.
    /// </summary>
    class migrateFleetParts:SqlPatch
    {
        public override Guid ID
        {
            get { return new System.Guid("CD61FAC8-E384-4D14-954B-A985326CEBB1"); }
        }

        public override string Description
        {
            get { return "Migrate Fleet Parts"; }
        }

        /// <summary>
        /// In SQL Server, CREATE FUNCTION must be the only statement in its batch, so the drop, the
        /// create and the later uses are separate commands. udf_TitleCase lowers the whole string,
        /// capitalises the first character, and capitalises the character after each separator in
        /// its list, unless that separator is an apostrophe followed by s. For example, o'neil's
        /// brake-pad becomes O'Neil's Brake-Pad. The result is held in a VARCHAR(255), so longer
        /// text is cut to 255 characters, and a null input returns an empty string.
        /// </summary>
        public migrateFleetParts()
        {
            // Each data step first checks that FleetParts has the expected column (pttype, or Oid
            // for the FleetPart step) and then runs its SQL through EXEC. A direct statement
            // naming a missing column would fail to compile. Tidying turns null into '', trims
            // both ends and makes one REPLACE pass over double spaces, so a run of three spaces
            // becomes two. ptcode is upper-cased, while pttype and ptname go through
            // udf_TitleCase.
            this.IgnoreError = true;

            //note: need to drop UDF if already exists
            this.SqlQueryCommand.Add("IF EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[udf_TitleCase]') AND type in (N'FN', N'IF', N'TF', N'FS', N'FT'))\r\n                                    DROP FUNCTION [dbo].[udf_TitleCase]");

            //note: create extra UDF otherwise error when executing as a parent insert
            this.SqlQueryCommand.Add("--http://blog.example/2007/02/01/sql-server-udf-function-to-convert-text-string-to-title-case-proper-case/\r\n                CREATE FUNCTION udf_TitleCase (@InputString VARCHAR(4000) )\r\n                RETURNS VARCHAR(4000)\r\n                AS\r\n                BEGIN\r\n\t                DECLARE @Index INT\r\n\t                DECLARE @Char CHAR(1)\r\n\t                DECLARE @OutputString VARCHAR(255)\r\n\t                SET @OutputString = LOWER(@InputString)\r\n\t                SET @Index = 2\r\n\t                SET @OutputString =\r\n\t                STUFF(@OutputString, 1, 1,UPPER(SUBSTRING(@InputString,1,1)))\r\n\t                WHILE @Index <= LEN(@InputString)\r\n\t                BEGIN\r\n\t\t                SET @Char = SUBSTRING(@InputString, @Index, 1)\r\n\t\t                IF @Char IN (' ', ';', ':', '!', '?', ',', '.', '_', '-', '/', '&','''','(')\r\n\t\t                IF @Index + 1 <= LEN(@InputString)\r\n\t\t                BEGIN\r\n\t\t\t                IF @Char != ''''\r\n\t\t\t                OR\r\n\t\t\t                UPPER(SUBSTRING(@InputString, @Index + 1, 1)) != 'S'\r\n\t\t\t                SET @OutputString =\r\n\t\t\t                STUFF(@OutputString, @Index + 1, 1,UPPER(SUBSTRING(@InputString, @Index + 1, 1)))\r\n\t\t                END\r\n\t\t                SET @Index = @Index + 1\r\n\t                END\r\n\t                RETURN ISNULL(@OutputString,'')\r\n                END");

            //standardise the pt values - proper case, single spaces, upper case codes
            this.SqlQueryCommand.Add("BEGIN\r\n                                    DECLARE @updateCommand nvarchar(max)\r\n                                    IF EXISTS (Select * from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = 'FleetParts' and COLUMN_NAME='pttype')\r\n                                    BEGIN\r\n                                    SET @updateCommand = 'UPDATE dbo.FleetParts\r\n                                                            SET pttype = dbo.udf_TitleCase(REPLACE(LTRIM(RTRIM(ISNULL(pttype,''''))),''  '','' ''))\r\n                                                            , ptname =dbo.udf_TitleCase(REPLACE(LTRIM(RTRIM(ISNULL(ptname,''''))),''  '','' ''))\r\n                                                            , ptcode =UPPER(REPLACE(LTRIM(RTRIM(ISNULL(ptcode,''''))),''  '','' ''))'\r\n                                    EXEC(@updateCommand)\r\n                                    END\r\n                                    END");

            //migrate pt to partItem
            this.SqlQueryCommand.Add("BEGIN\r\n                                    DECLARE @updateCommand nvarchar(max)\r\n                                    IF EXISTS (Select * from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = 'FleetParts' and COLUMN_NAME='pttype')\r\n                                    BEGIN\r\n                                    SET @updateCommand = 'INSERT INTO [PartItem]\r\n                                                               ([Oid]\r\n                                                               ,[ID]\r\n                                                               ,[Name],[Code],[Type]\r\n                                                               ,[Supplier]\r\n                                                               ,[Rate]\r\n                                                               ,[Unit]\r\n                                                               ,[StockCode])\r\n                                                         SELECT TOP (100) PERCENT NEWID() AS oid\r\n\t\t                                                    ,ROW_NUMBER() OVER (ORDER BY pttype, ptname, ptcode) AS ID \r\n\t\t                                                    ,ptname,ptcode,pttype\r\n\t\t                                                    ,MIN(ptsupplier) AS ptsupplier\r\n\t\t                                                    ,MAX(ptrate) AS ptrate\r\n\t\t                                                    ,MIN(ptunit) AS ptunit\r\n\t\t                                                    ,MIN(ptStockcode) AS ptStockcode\r\n\t\t                                                    FROM dbo.FleetParts\r\n\t\t                                                    GROUP BY pttype, ptname, ptcode'\r\n                                    EXEC(@updateCommand)\r\n                                    END\r\n                                    END");


            //migrate to fleetPart
            this.SqlQueryCommand.Add("BEGIN\r\n                                    DECLARE @updateCommand nvarchar(max)\r\n                                    IF EXISTS (Select * from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = 'FleetParts' and COLUMN_NAME='Oid')\r\n                                    BEGIN\r\n                                    SET @updateCommand = 'INSERT INTO [dbo].[FleetPart]\r\n                                                               ([Oid]\r\n                                                               ,[PartItem]\r\n                                                               ,[ParentID]\r\n                                                               ,[ParentName]\r\n                                                               ,[Changeover]\r\n                                                               ,[Comments]\r\n                                                               ,[Quantity]\r\n                                                               )\r\n                                                         SELECT   NEWID() AS newoid\r\n\t\t\t                                                    , pti.Oid\r\n\t\t\t                                                    , fp.parentID\r\n\t\t\t                                                    , fp.parentName\r\n\t\t\t                                                    , fp.changeOver\r\n\t\t\t                                                    , fp.ptComment\r\n\t\t\t                                                    , fp.ptquantity\r\n                                                    FROM         dbo.FleetParts AS fp LEFT OUTER JOIN\r\n                                                                          dbo.PartItem AS pti ON fp.pttype = pti.Type AND fp.ptname = pti.Name AND fp.ptcode = pti.Code'\r\n                                    EXEC(@updateCommand)\r\n                                    END\r\n                                    END");

            //fix where Name is missing in partItem
            this.SqlQueryCommand.Add("Update partItem set [Name] = [Type] where isnull([Name],'') ='' and isnull([type],'') <>''");

            //remove UDF
            this.SqlQueryCommand.Add("IF EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[udf_TitleCase]') AND type in (N'FN', N'IF', N'TF', N'FS', N'FT'))\r\n                                    DROP FUNCTION [dbo].[udf_TitleCase]");
        }
    }
}
