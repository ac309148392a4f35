/*
 * Fills SqlQueryCommand with PatchHelper.DropColumn_Command results for twenty columns on
 * SealedRoadsIRIS and then on SealedRoadsIRIS_archived, 40 commands in total. The constructor
 * builds the names and walks them once per table in list order. ID and Description return fixed
 * values.
 */
using System;
using System.Collections.Generic;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.RemoveHealthColumnsPatches
{
    class RemoveHealthColumns068_SealedRoadsIRIS : SqlPatch
    {
        public override System.Guid ID
        {
            get
            {
                // Hyphenated Guid string, accepted by the Guid constructor.
                return new Guid("6fd99c5b-fdc6-4090-b69d-c637355022fb");
            }
        }

        public override string Description
        {
            get
            {
                return "Remove Health Columns from SealedRoadsIRIS";
            }
        }

        public RemoveHealthColumns068_SealedRoadsIRIS()
        {
            IgnoreError = false;
            try
            {
                // Ten Range names then ten Factor names. This set has no shoulder or rightShould
                // columns, so it differs from the SealedRoads list.
                var healthColumns = new List<string>
                {
                    "OCIHealthRange",
                    "surfaceHealthRange",
                    "pavementHealthRange",
                    "pavSubbaseHealthRange",
                    "formationHealthRange",
                    "USpavementHealthRange",
                    "USpavSubbaseHealthRange",
                    "APIRange",
                    "ACIRange",
                    "ORIRange",
                    "OCIHealthFactor",
                    "surfaceHealthFactor",
                    "pavementHealthFactor",
                    "pavSubbaseHealthFactor",
                    "formationHealthFactor",
                    "USpavementHealthFactor",
                    "USpavSubbaseHealthFactor",
                    "APIFactor",
                    "ACIFactor",
                    "ORIFactor"
                };

                // Commands 1 to 20, one per name, all against the live table.
                healthColumns.ForEach(column => SqlQueryCommand.Add((PatchHelper.DropColumn_Command("SealedRoadsIRIS", column))));
                // Commands 21 to 40, added only once the loop above has finished.
                healthColumns.ForEach(column => SqlQueryCommand.Add((PatchHelper.DropColumn_Command("SealedRoadsIRIS_archived", column))));
            }
            catch (System.Exception e)
            {
                // The exception is logged, and the constructor returns normally.
                Logger.Error(e);
            }
        }
    }
}
