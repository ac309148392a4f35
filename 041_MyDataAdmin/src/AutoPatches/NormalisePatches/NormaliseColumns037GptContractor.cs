/*
 * Changes catchmentNumber, lintel and contractor to varchar(254) in both GPT and GPT_archived, one
 * ALTER per column, so the live and archived tables end with the same column types.
 */
namespace MyData.Admin.AutoPatches.NormalisePatches
{
    using System;
    using MyData.Components.Patch;

    class NormaliseColumns037GptContractor : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("{462E0DDC-5684-4787-8AC7-94390EAF6971}"); }
        }

        public override string Description
        {
            get { return "Normalise Columns 37 - GPT contractor dataType"; }
        }

        public NormaliseColumns037GptContractor()
        {
            IgnoreError = false;

            //GPT
            SqlQueryCommand.Add(@"ALTER TABLE [GPT] ALTER COLUMN [catchmentNumber] varchar(254)");
            SqlQueryCommand.Add(@"ALTER TABLE [GPT] ALTER COLUMN [lintel] varchar(254)");
            SqlQueryCommand.Add(@"ALTER TABLE [GPT] ALTER COLUMN [contractor] varchar(254)");


            // The same three columns and type in the archived table. A column added to one group
            // needs the matching line in the other.
            SqlQueryCommand.Add(@"ALTER TABLE [GPT_archived] ALTER COLUMN [catchmentNumber] varchar(254)");
            SqlQueryCommand.Add(@"ALTER TABLE [GPT_archived] ALTER COLUMN [lintel] varchar(254)");
            SqlQueryCommand.Add(@"ALTER TABLE [GPT_archived] ALTER COLUMN [contractor] varchar(254)");
        }


    }
}
