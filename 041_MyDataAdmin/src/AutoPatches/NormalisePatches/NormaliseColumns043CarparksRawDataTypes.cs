/*
 * Changes five Carparks columns, the plan number and four condition index raw fields, to
 * varchar(254) so they can hold text. It then makes the same five changes on Carparks_archived,
 * ten ALTER statements in all.
 */
using MyData.Components.Patch;
using System;

namespace MyData.Admin.AutoPatches.NormalisePatches
{
    internal class NormaliseColumns043CarparksRawDataTypes : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("{823C6769-5830-415E-97D0-6313D145A81B}"); }
        }

        public override string Description
        {
            get { return "Normalise Columns 43 - Carparks, change Raw fields to accept text"; }
        }

        public NormaliseColumns043CarparksRawDataTypes()
        {
            IgnoreError = false;

            // No existence check guards these ALTERs, so each column must already exist in both
            // tables; SQL Server converts existing values to text as the column type changes.
            SqlQueryCommand.Add("ALTER TABLE Carparks ALTER COLUMN [lineMarkPlanNum] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE Carparks ALTER COLUMN [pavementConditionIndexRaw] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE Carparks ALTER COLUMN [pavementSubbaseConditionIndexRaw] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE Carparks ALTER COLUMN [surfaceConditionIndexRaw] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE Carparks ALTER COLUMN [formationConditionIndexRaw] varchar(254)");

            // Carparks_archived is given exactly the same five column changes so its rows can hold
            // the same text values as Carparks.
            SqlQueryCommand.Add("ALTER TABLE Carparks_archived ALTER COLUMN [lineMarkPlanNum] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE Carparks_archived ALTER COLUMN [pavementConditionIndexRaw] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE Carparks_archived ALTER COLUMN [pavementSubbaseConditionIndexRaw] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE Carparks_archived ALTER COLUMN [surfaceConditionIndexRaw] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE Carparks_archived ALTER COLUMN [formationConditionIndexRaw] varchar(254)");

        }
    }
}
