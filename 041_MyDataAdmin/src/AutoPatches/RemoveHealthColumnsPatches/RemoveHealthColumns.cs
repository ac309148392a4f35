/*
 * Defines one schema patch per asset table. Each patch drops a fixed set of range and factor
 * columns from a table and from that table's matching _archived table. Every class derives from
 * SqlPatch, exposes a constant GUID and a readable description, and does all its work in the
 * constructor. That work consists of appending one drop-column command per column name to the
 * inherited SqlQueryCommand collection. Commands for the live table are queued before those for
 * the archived table, and within each table the column list order is kept; construction errors are
 * logged through SqlPatch.Logger rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.RemoveHealthColumnsPatches
{
    /// <summary>
    /// Patch for SewerageLowPressure and SewerageLowPressure_archived. Its list has a misc pair but
    /// no ORI pair, unlike most of the patches below. With no access modifier, this top-level class
    /// is internal.
    /// </summary>
    class RemoveHealthColumns072_SewerageLowPressure : SqlPatch
    {
        /// <summary>
        /// Parses the same literal on every read, so each call returns an equal GUID. Editing the
        /// literal gives a different value to any code that compares patch IDs.
        /// </summary>
        public override Guid ID
        {
            get
            {
                return new Guid("16e45a62-1f7a-4f0d-bd53-7d1377080b8b");
            }
        }
        /// <summary>
        /// Constant text naming the table whose columns are removed; it has no effect on which
        /// commands are queued.
        /// </summary>
        public override string Description
        {
            get
            {
                return "Remove Health Columns from SewerageLowPressure";
            }
        }

        /// <summary>
        /// Builds the whole command list during construction, so the patch's commands are fixed
        /// once the object exists.
        /// </summary>
        public RemoveHealthColumns072_SewerageLowPressure()
        {
            // Set before the try block, so the value holds even when building the commands throws.
            IgnoreError = false;
            try
            {
                // Ten names: five Range columns and five Factor columns in matching order. Each
                // name is dropped from both tables, giving 10 × 2 = 20 queued commands.
                List<string> columns = new List<string>() { 
                    "OCIHealthRange", "pipeHealthRange", "miscHealthRange",  "APIRange", "ACIRange",
                    "OCIHealthFactor", "pipeHealthFactor", "miscHealthFactor", "APIFactor", "ACIFactor"
                };

                // Appends the ten live-table commands in list order, before any archived-table
                // command.
                columns.ForEach((column) => { SqlQueryCommand.Add(PatchHelper.DropColumn_Command("SewerageLowPressure", column)); });
                // Applies the same list to the archived copy so both schemas lose the same
                // columns.
                columns.ForEach((column) => { SqlQueryCommand.Add(PatchHelper.DropColumn_Command("SewerageLowPressure_archived", column)); });

            }
            catch (Exception e)
            {
                // Logs and swallows the exception, so the constructor still returns. Commands
                // appended before the failure stay queued and the rest are absent.
                SqlPatch.Logger.Error(e);
            }
        }

    }

    /// <summary>
    /// Patch for Sewerage and Sewerage_archived. It swaps the misc pair seen in patch 072 for an
    /// ORI pair.
    /// </summary>
    class RemoveHealthColumns073_Sewerage : SqlPatch
    {
        /// <summary>
        /// Constant GUID parsed on each read; every instance reports an equal value.
        /// </summary>
        public override Guid ID
        {
            get
            {
                return new Guid("5168251c-db66-44c7-aad3-72860ca07609");
            }
        }
        public override string Description
        {
            get
            {
                return "Remove Health Columns from Sewerage";
            }
        }

        /// <summary>
        /// Queues all drop commands at construction, in the same pattern as patch 072.
        /// </summary>
        public RemoveHealthColumns073_Sewerage()
        {
            // Assigned ahead of the try, so it is not skipped by an exception.
            IgnoreError = false;
            try
            {
                // Five Range/Factor pairs (OCI, pipe, API, ACI, ORI): 10 names, 20 commands across
                // both tables.
                List<string> columns = new List<string>() { 
                    "OCIHealthRange", "pipeHealthRange",  "APIRange", "ACIRange", "ORIRange",
                    "OCIHealthFactor", "pipeHealthFactor", "APIFactor", "ACIFactor", "ORIFactor"
                };

                // Live Sewerage table first, one command per name in list order.
                columns.ForEach((column) => { SqlQueryCommand.Add(PatchHelper.DropColumn_Command("Sewerage", column)); });
                // Archived table second, using the identical list.
                columns.ForEach((column) => { SqlQueryCommand.Add(PatchHelper.DropColumn_Command("Sewerage_archived", column)); });

            }
            catch (Exception e)
            {
                // A failure here leaves a partly filled SqlQueryCommand; the exception does not
                // reach the caller.
                SqlPatch.Logger.Error(e);
            }
        }

    }

    /// <summary>
    /// Patch for SewerManholes and SewerManholes_archived, using the main pair rather than the pipe
    /// pair.
    /// </summary>
    class RemoveHealthColumns074_SewerManholes : SqlPatch
    {
        public override Guid ID
        {
            get
            {
                return new Guid("2c65b754-3955-4f56-898a-9a1dc8965a41");
            }
        }
        public override string Description
        {
            get
            {
                return "Remove Health Columns from SewerManholes";
            }
        }

        /// <summary>
        /// Same construction pattern: one shared list, two tables, errors logged.
        /// </summary>
        public RemoveHealthColumns074_SewerManholes()
        {
            IgnoreError = false;
            try
            {
                // OCI, main, API, ACI and ORI pairs: 10 names, so 20 commands in total.
                List<string> columns = new List<string>() { 
                    "OCIHealthRange", "mainHealthRange",  "APIRange", "ACIRange", "ORIRange",
                    "OCIHealthFactor", "mainHealthFactor", "APIFactor", "ACIFactor", "ORIFactor"
                };

                // Queues the live-table drops before the archived ones.
                columns.ForEach((column) => { SqlQueryCommand.Add(PatchHelper.DropColumn_Command("SewerManholes", column)); });
                // Mirrors the drops on the archived table so both stay aligned.
                columns.ForEach((column) => { SqlQueryCommand.Add(PatchHelper.DropColumn_Command("SewerManholes_archived", column)); });

            }
            catch (Exception e)
            {
                // Swallowed and logged; construction completes even if commands are missing.
                SqlPatch.Logger.Error(e);
            }
        }

    }

    /// <summary>
    /// Patch for SewerPlantAndEquipment and its archived table, with the same ten names as patch
    /// 074.
    /// </summary>
    class RemoveHealthColumns075_SewerPlantAndEquipment : SqlPatch
    {
        public override Guid ID
        {
            get
            {
                return new Guid("f210b8b1-4001-4610-93be-e164d29c3052");
            }
        }
        public override string Description
        {
            get
            {
                return "Remove Health Columns from SewerPlantAndEquipment";
            }
        }

        /// <summary>
        /// Same pattern: the list is built once and applied to both tables in order.
        /// </summary>
        public RemoveHealthColumns075_SewerPlantAndEquipment()
        {
            IgnoreError = false;
            try
            {
                // Ten names, identical to the manholes list, giving 20 commands.
                List<string> columns = new List<string>() { 
                    "OCIHealthRange", "mainHealthRange",  "APIRange", "ACIRange", "ORIRange",
                    "OCIHealthFactor", "mainHealthFactor", "APIFactor", "ACIFactor", "ORIFactor"
                };

                // Live table first.
                columns.ForEach((column) => { SqlQueryCommand.Add(PatchHelper.DropColumn_Command("SewerPlantAndEquipment", column)); });
                // Archived table second.
                columns.ForEach((column) => { SqlQueryCommand.Add(PatchHelper.DropColumn_Command("SewerPlantAndEquipment_archived", column)); });

            }
            catch (Exception e)
            {
                // Logged, not rethrown; commands already added remain.
                SqlPatch.Logger.Error(e);
            }
        }

    }

    /// <summary>
    /// Patch for SewerageRising and its archived table, using the pipe pair like patch 073.
    /// </summary>
    class RemoveHealthColumns076_SewerageRising : SqlPatch
    {
        public override Guid ID
        {
            get
            {
                return new Guid("b4474e8e-ac34-4ddf-9141-75d3675a2500");
            }
        }
        public override string Description
        {
            get
            {
                return "Remove Health Columns from SewerageRising";
            }
        }

        /// <summary>
        /// Queues every drop during construction.
        /// </summary>
        public RemoveHealthColumns076_SewerageRising()
        {
            IgnoreError = false;
            try
            {
                // OCI, pipe, API, ACI and ORI pairs: 10 names, 20 commands.
                List<string> columns = new List<string>() { 
                    "OCIHealthRange", "pipeHealthRange",  "APIRange", "ACIRange", "ORIRange",
                    "OCIHealthFactor", "pipeHealthFactor", "APIFactor", "ACIFactor", "ORIFactor"
                };

                // Ten live-table commands, appended in list order.
                columns.ForEach((column) => { SqlQueryCommand.Add(PatchHelper.DropColumn_Command("SewerageRising", column)); });
                // Ten archived-table commands, appended after the live ones.
                columns.ForEach((column) => { SqlQueryCommand.Add(PatchHelper.DropColumn_Command("SewerageRising_archived", column)); });

            }
            catch (Exception e)
            {
                // Logged and swallowed, leaving whatever was queued so far.
                SqlPatch.Logger.Error(e);
            }
        }

    }

    /// <summary>
    /// Patch for SeweragePumps and its archived table, with the ten-name main-pair list.
    /// </summary>
    class RemoveHealthColumns077_SeweragePumps : SqlPatch
    {
        public override Guid ID
        {
            get
            {
                return new Guid("936e5463-b043-4168-9b8c-26323b8c15ad");
            }
        }
        public override string Description
        {
            get
            {
                return "Remove Health Columns from SeweragePumps";
            }
        }

        /// <summary>
        /// Same construction pattern as the patches above.
        /// </summary>
        public RemoveHealthColumns077_SeweragePumps()
        {
            IgnoreError = false;
            try
            {
                // Ten names, so 20 commands across the two tables.
                List<string> columns = new List<string>() { 
                    "OCIHealthRange", "mainHealthRange",  "APIRange", "ACIRange", "ORIRange",
                    "OCIHealthFactor", "mainHealthFactor", "APIFactor", "ACIFactor", "ORIFactor"
                };

                // Live table drops first.
                columns.ForEach((column) => { SqlQueryCommand.Add(PatchHelper.DropColumn_Command("SeweragePumps", column)); });
                // Then the same drops on the archived table.
                columns.ForEach((column) => { SqlQueryCommand.Add(PatchHelper.DropColumn_Command("SeweragePumps_archived", column)); });

            }
            catch (Exception e)
            {
                // Logged; the constructor does not rethrow.
                SqlPatch.Logger.Error(e);
            }
        }

    }

    /// <summary>
    /// Patch for SewerageEquipmentAndCivil and its archived table, with the ten-name main-pair
    /// list.
    /// </summary>
    class RemoveHealthColumns078_SewerageEquipmentAndCivil : SqlPatch
    {
        public override Guid ID
        {
            get
            {
                return new Guid("2141e54f-ad22-4d91-8ab5-610e1b4c1a41");
            }
        }
        public override string Description
        {
            get
            {
                return "Remove Health Columns from SewerageEquipmentAndCivil";
            }
        }

        /// <summary>
        /// Builds the full command list on construction.
        /// </summary>
        public RemoveHealthColumns078_SewerageEquipmentAndCivil()
        {
            IgnoreError = false;
            try
            {
                // Ten names, 20 commands.
                List<string> columns = new List<string>() { 
                    "OCIHealthRange", "mainHealthRange",  "APIRange", "ACIRange", "ORIRange",
                    "OCIHealthFactor", "mainHealthFactor", "APIFactor", "ACIFactor", "ORIFactor"
                };

                // Queues the live-table drops in list order.
                columns.ForEach((column) => { SqlQueryCommand.Add(PatchHelper.DropColumn_Command("SewerageEquipmentAndCivil", column)); });
                // Queues the matching archived-table drops after them.
                columns.ForEach((column) => { SqlQueryCommand.Add(PatchHelper.DropColumn_Command("SewerageEquipmentAndCivil_archived", column)); });

            }
            catch (Exception e)
            {
                // Logged and swallowed; the queued commands may be incomplete.
                SqlPatch.Logger.Error(e);
            }
        }

    }

    /// <summary>
    /// Patch for SewerServices and its archived table, with the ten-name main-pair list.
    /// </summary>
    class RemoveHealthColumns079_SewerServices : SqlPatch
    {
        public override Guid ID
        {
            get
            {
                return new Guid("e9ce2a70-c201-418e-949e-2bf91f633d51");
            }
        }
        public override string Description
        {
            get
            {
                return "Remove Health Columns from SewerServices";
            }
        }

        /// <summary>
        /// Same pattern: one list, two tables, logged failure.
        /// </summary>
        public RemoveHealthColumns079_SewerServices()
        {
            IgnoreError = false;
            try
            {
                // Ten names, 20 commands.
                List<string> columns = new List<string>() { 
                    "OCIHealthRange", "mainHealthRange",  "APIRange", "ACIRange", "ORIRange",
                    "OCIHealthFactor", "mainHealthFactor", "APIFactor", "ACIFactor", "ORIFactor"
                };

                // Live table first.
                columns.ForEach((column) => { SqlQueryCommand.Add(PatchHelper.DropColumn_Command("SewerServices", column)); });
                // Archived table second, with the same names.
                columns.ForEach((column) => { SqlQueryCommand.Add(PatchHelper.DropColumn_Command("SewerServices_archived", column)); });

            }
            catch (Exception e)
            {
                // Logged, not rethrown.
                SqlPatch.Logger.Error(e);
            }
        }

    }

    /// <summary>
    /// Patch for SewerTreatFacility and its archived table, with the ten-name main-pair list.
    /// </summary>
    class RemoveHealthColumns080_SewerTreatFacility : SqlPatch
    {
        public override Guid ID
        {
            get
            {
                return new Guid("4b3185be-f282-47c8-9c88-97d147e2301e");
            }
        }
        public override string Description
        {
            get
            {
                return "Remove Health Columns from SewerTreatFacility";
            }
        }

        /// <summary>
        /// Queues all drops at construction.
        /// </summary>
        public RemoveHealthColumns080_SewerTreatFacility()
        {
            IgnoreError = false;
            try
            {
                // Ten names, 20 commands.
                List<string> columns = new List<string>() { 
                    "OCIHealthRange", "mainHealthRange",  "APIRange", "ACIRange", "ORIRange",
                    "OCIHealthFactor", "mainHealthFactor", "APIFactor", "ACIFactor", "ORIFactor"
                };

                // Live-table drops in list order.
                columns.ForEach((column) => { SqlQueryCommand.Add(PatchHelper.DropColumn_Command("SewerTreatFacility", column)); });
                // Matching archived-table drops.
                columns.ForEach((column) => { SqlQueryCommand.Add(PatchHelper.DropColumn_Command("SewerTreatFacility_archived", column)); });

            }
            catch (Exception e)
            {
                // A failure is only logged; commands added before it stay queued.
                SqlPatch.Logger.Error(e);
            }
        }

    }

    /// <summary>
    /// Patch for SewerTreatmentSystems and its archived table, with the ten-name main-pair list.
    /// </summary>
    class RemoveHealthColumns081_SewerTreatmentSystems : SqlPatch
    {
        public override Guid ID
        {
            get
            {
                return new Guid("83f814a8-3820-405c-9358-61aaa745c16a");
            }
        }
        public override string Description
        {
            get
            {
                return "Remove Health Columns from SewerTreatmentSystems";
            }
        }

        /// <summary>
        /// Same construction pattern.
        /// </summary>
        public RemoveHealthColumns081_SewerTreatmentSystems()
        {
            IgnoreError = false;
            try
            {
                // Ten names, 20 commands.
                List<string> columns = new List<string>() { 
                    "OCIHealthRange", "mainHealthRange",  "APIRange", "ACIRange", "ORIRange",
                    "OCIHealthFactor", "mainHealthFactor", "APIFactor", "ACIFactor", "ORIFactor"
                };

                // Live table first.
                columns.ForEach((column) => { SqlQueryCommand.Add(PatchHelper.DropColumn_Command("SewerTreatmentSystems", column)); });
                // Archived table second.
                columns.ForEach((column) => { SqlQueryCommand.Add(PatchHelper.DropColumn_Command("SewerTreatmentSystems_archived", column)); });

            }
            catch (Exception e)
            {
                // Logged and swallowed.
                SqlPatch.Logger.Error(e);
            }
        }

    }

    /// <summary>
    /// Patch for SewerValves and its archived table, with the ten-name main-pair list.
    /// </summary>
    class RemoveHealthColumns082_SewerValves : SqlPatch
    {
        public override Guid ID
        {
            get
            {
                return new Guid("d1ce7564-ceef-4a4e-a32e-019ac1bd7909");
            }
        }
        public override string Description
        {
            get
            {
                return "Remove Health Columns from SewerValves";
            }
        }

        /// <summary>
        /// Builds the command list during construction.
        /// </summary>
        public RemoveHealthColumns082_SewerValves()
        {
            IgnoreError = false;
            try
            {
                // Ten names, 20 commands.
                List<string> columns = new List<string>() { 
                    "OCIHealthRange", "mainHealthRange",  "APIRange", "ACIRange", "ORIRange",
                    "OCIHealthFactor", "mainHealthFactor", "APIFactor", "ACIFactor", "ORIFactor"
                };

                // Live-table drops in list order.
                columns.ForEach((column) => { SqlQueryCommand.Add(PatchHelper.DropColumn_Command("SewerValves", column)); });
                // Same drops on the archived table.
                columns.ForEach((column) => { SqlQueryCommand.Add(PatchHelper.DropColumn_Command("SewerValves_archived", column)); });

            }
            catch (Exception e)
            {
                // Logged; construction still completes.
                SqlPatch.Logger.Error(e);
            }
        }

    }

    /// <summary>
    /// Patch for EquipmentSewerage and its archived table, with the ten-name main-pair list.
    /// </summary>
    class RemoveHealthColumns083_EquipmentSewerage : SqlPatch
    {
        public override Guid ID
        {
            get
            {
                return new Guid("1826d68d-afa0-4589-989c-34e5cc7f53b9");
            }
        }
        public override string Description
        {
            get
            {
                return "Remove Health Columns from EquipmentSewerage";
            }
        }

        /// <summary>
        /// Same pattern as the sewer patches above.
        /// </summary>
        public RemoveHealthColumns083_EquipmentSewerage()
        {
            IgnoreError = false;
            try
            {
                // Ten names, 20 commands.
                List<string> columns = new List<string>() { 
                    "OCIHealthRange", "mainHealthRange",  "APIRange", "ACIRange", "ORIRange",
                    "OCIHealthFactor", "mainHealthFactor", "APIFactor", "ACIFactor", "ORIFactor"
                };

                // Live table first.
                columns.ForEach((column) => { SqlQueryCommand.Add(PatchHelper.DropColumn_Command("EquipmentSewerage", column)); });
                // Archived table second.
                columns.ForEach((column) => { SqlQueryCommand.Add(PatchHelper.DropColumn_Command("EquipmentSewerage_archived", column)); });

            }
            catch (Exception e)
            {
                // Logged and not rethrown.
                SqlPatch.Logger.Error(e);
            }
        }

    }

    /// <summary>
    /// Patch for Signals and Signals_archived. It has the largest list in this set and no ORI pair.
    /// </summary>
    class RemoveHealthColumns084_Signals : SqlPatch
    {
        public override Guid ID
        {
            get
            {
                return new Guid("0a0e3976-8065-48d7-8c18-f30207dc47ee");
            }
        }
        public override string Description
        {
            get
            {
                return "Remove Health Columns from Signals";
            }
        }

        /// <summary>
        /// Queues all drops at construction, like the others.
        /// </summary>
        public RemoveHealthColumns084_Signals()
        {
            IgnoreError = false;
            try
            {
                // Nine Range names followed by their nine Factor counterparts in the same order.
                // That is 18 names, so 18 × 2 = 36 queued commands.
                List<string> columns = new List<string>() { 
                    "OCIHealthRange", "mainHealthRange", "structureHealthRange",  "lanternHealthRange", "controllerHealthRange", "cablePitHealthRange", "miscHealthRange", "APIRange", "ACIRange",
                    "OCIHealthFactor", "mainHealthFactor", "structureHealthFactor",  "lanternHealthFactor", "controllerHealthFactor", "cablePitHealthFactor", "miscHealthFactor", "APIFactor", "ACIFactor"
                };

                // Eighteen live-table commands first.
                columns.ForEach((column) => { SqlQueryCommand.Add(PatchHelper.DropColumn_Command("Signals", column)); });
                // Eighteen archived-table commands after them.
                columns.ForEach((column) => { SqlQueryCommand.Add(PatchHelper.DropColumn_Command("Signals_archived", column)); });

            }
            catch (Exception e)
            {
                // Logged and swallowed; a failure partway through leaves fewer than 36 commands.
                SqlPatch.Logger.Error(e);
            }
        }

    }

    /// <summary>
    /// Patch for Signs and Signs_archived, adding support and misc pairs to the main set.
    /// </summary>
    class RemoveHealthColumns085_Signs : SqlPatch
    {
        public override Guid ID
        {
            get
            {
                return new Guid("c2940325-f6e7-467f-a493-e80dddc53b64");
            }
        }
        public override string Description
        {
            get
            {
                return "Remove Health Columns from Signs";
            }
        }

        /// <summary>
        /// Same construction pattern.
        /// </summary>
        public RemoveHealthColumns085_Signs()
        {
            IgnoreError = false;
            try
            {
                // Seven Range and seven Factor names: 14 names, 28 commands.
                List<string> columns = new List<string>() { 
                    "OCIHealthRange", "mainHealthRange", "supportHealthRange",  "miscHealthRange",  "APIRange", "ACIRange", "ORIRange",
                    "OCIHealthFactor", "mainHealthFactor", "supportHealthFactor", "miscHealthFactor", "APIFactor", "ACIFactor", "ORIFactor"
                };

                // Fourteen live-table drops in list order.
                columns.ForEach((column) => { SqlQueryCommand.Add(PatchHelper.DropColumn_Command("Signs", column)); });
                // Fourteen archived-table drops.
                columns.ForEach((column) => { SqlQueryCommand.Add(PatchHelper.DropColumn_Command("Signs_archived", column)); });

            }
            catch (Exception e)
            {
                // Logged, not rethrown.
                SqlPatch.Logger.Error(e);
            }
        }

    }

    /// <summary>
    /// Patch for StorageStructure and its archived table, adding a misc pair to the main set.
    /// </summary>
    class RemoveHealthColumns086_StorageStructure : SqlPatch
    {
        public override Guid ID
        {
            get
            {
                return new Guid("f798226c-e63c-4e60-8e2a-ceec9dab3673");
            }
        }
        public override string Description
        {
            get
            {
                return "Remove Health Columns from StorageStructure";
            }
        }

        /// <summary>
        /// Builds the command list during construction.
        /// </summary>
        public RemoveHealthColumns086_StorageStructure()
        {
            IgnoreError = false;
            try
            {
                // Six Range/Factor pairs: 12 names, 24 commands.
                List<string> columns = new List<string>() { 
                    "OCIHealthRange", "mainHealthRange", "miscHealthRange", "APIRange", "ACIRange", "ORIRange",
                    "OCIHealthFactor", "mainHealthFactor", "miscHealthFactor", "APIFactor", "ACIFactor", "ORIFactor"
                };

                // Live table first.
                columns.ForEach((column) => { SqlQueryCommand.Add(PatchHelper.DropColumn_Command("StorageStructure", column)); });
                // Archived table second.
                columns.ForEach((column) => { SqlQueryCommand.Add(PatchHelper.DropColumn_Command("StorageStructure_archived", column)); });

            }
            catch (Exception e)
            {
                // Logged and swallowed.
                SqlPatch.Logger.Error(e);
            }
        }

    }

    /// <summary>
    /// Patch for Drains and Drains_archived, with pipe, outlet and misc pairs alongside OCI, API,
    /// ACI and ORI.
    /// </summary>
    class RemoveHealthColumns087_Drains : SqlPatch
    {
        public override Guid ID
        {
            get
            {
                return new Guid("d95f436b-e541-42bd-94ff-e9b877e3790d");
            }
        }
        public override string Description
        {
            get
            {
                return "Remove Health Columns from Drains";
            }
        }

        /// <summary>
        /// Same pattern: one list applied to two tables.
        /// </summary>
        public RemoveHealthColumns087_Drains()
        {
            IgnoreError = false;
            try
            {
                // Seven pairs: 14 names, 28 commands.
                List<string> columns = new List<string>() { 
                    "OCIHealthRange", "pipeHealthRange", "outletHealthRange",  "miscHealthRange",  "APIRange", "ACIRange", "ORIRange",
                    "OCIHealthFactor", "pipeHealthFactor", "outletHealthFactor", "miscHealthFactor", "APIFactor", "ACIFactor", "ORIFactor"
                };

                // Fourteen live-table commands.
                columns.ForEach((column) => { SqlQueryCommand.Add(PatchHelper.DropColumn_Command("Drains", column)); });
                // Fourteen archived-table commands, appended after the live ones.
                columns.ForEach((column) => { SqlQueryCommand.Add(PatchHelper.DropColumn_Command("Drains_archived", column)); });

            }
            catch (Exception e)
            {
                // Logged; commands already queued remain.
                SqlPatch.Logger.Error(e);
            }
        }

    }

    /// <summary>
    /// Patch for GPT and GPT_archived, with the ten-name main-pair list.
    /// </summary>
    class RemoveHealthColumns088_GPT : SqlPatch
    {
        public override Guid ID
        {
            get
            {
                return new Guid("dfe07f3d-b221-4566-a9d0-15e7dc1e6562");
            }
        }
        public override string Description
        {
            get
            {
                return "Remove Health Columns from GPT";
            }
        }

        /// <summary>
        /// Queues the drops at construction.
        /// </summary>
        public RemoveHealthColumns088_GPT()
        {
            IgnoreError = false;
            try
            {
                // Ten names, 20 commands.
                List<string> columns = new List<string>() { 
                    "OCIHealthRange", "mainHealthRange",  "APIRange", "ACIRange", "ORIRange",
                    "OCIHealthFactor", "mainHealthFactor", "APIFactor", "ACIFactor", "ORIFactor"
                };

                // Live table first.
                columns.ForEach((column) => { SqlQueryCommand.Add(PatchHelper.DropColumn_Command("GPT", column)); });
                // Archived table second.
                columns.ForEach((column) => { SqlQueryCommand.Add(PatchHelper.DropColumn_Command("GPT_archived", column)); });

            }
            catch (Exception e)
            {
                // Logged and not rethrown.
                SqlPatch.Logger.Error(e);
            }
        }

    }

    /// <summary>
    /// Patch for Pits and Pits_archived, with main and misc pairs plus the OCI, API, ACI and ORI
    /// pairs.
    /// </summary>
    class RemoveHealthColumns089_Pits : SqlPatch
    {
        public override Guid ID
        {
            get
            {
                return new Guid("7ad9dbba-0b7c-46ac-afe7-f8070c77877b");
            }
        }
        public override string Description
        {
            get
            {
                return "Remove Health Columns from Pits";
            }
        }

        /// <summary>
        /// Same construction pattern.
        /// </summary>
        public RemoveHealthColumns089_Pits()
        {
            IgnoreError = false;
            try
            {
                // Twelve names, 24 commands.
                List<string> columns = new List<string>() { 
                    "OCIHealthRange", "mainHealthRange",  "miscHealthRange", "APIRange", "ACIRange", "ORIRange",
                    "OCIHealthFactor", "mainHealthFactor",  "miscHealthFactor", "APIFactor", "ACIFactor", "ORIFactor"
                };

                // Live-table drops in list order.
                columns.ForEach((column) => { SqlQueryCommand.Add(PatchHelper.DropColumn_Command("Pits", column)); });
                // Matching archived-table drops.
                columns.ForEach((column) => { SqlQueryCommand.Add(PatchHelper.DropColumn_Command("Pits_archived", column)); });

            }
            catch (Exception e)
            {
                // Logged and swallowed.
                SqlPatch.Logger.Error(e);
            }
        }

    }

    /// <summary>
    /// Patch for SWPropertyConnection and its archived table. Its list puts the shared pairs ahead
    /// of the pipe and misc pairs.
    /// </summary>
    class RemoveHealthColumns090_SWPropertyConnection : SqlPatch
    {
        public override Guid ID
        {
            get
            {
                return new Guid("43a7858e-a0fb-42a6-b680-f34be72924de");
            }
        }
        public override string Description
        {
            get
            {
                return "Remove Health Columns from SWPropertyConnection";
            }
        }

        /// <summary>
        /// Builds the command list during construction.
        /// </summary>
        public RemoveHealthColumns090_SWPropertyConnection()
        {
            IgnoreError = false;
            try
            {
                // Six Range names then six Factor names in matching order: 12 names, 24 commands.
                // Commands are queued in this listed order.
                List<string> columns = new List<string>() { 
                    "OCIHealthRange", "APIRange", "ACIRange", "ORIRange", 
                    "pipeHealthRange", "miscHealthRange",
                    "OCIHealthFactor", "APIFactor", "ACIFactor", "ORIFactor", "pipeHealthFactor", "miscHealthFactor"
                };

                // Live table first.
                columns.ForEach((column) => { SqlQueryCommand.Add(PatchHelper.DropColumn_Command("SWPropertyConnection", column)); });
                // Archived table second.
                columns.ForEach((column) => { SqlQueryCommand.Add(PatchHelper.DropColumn_Command("SWPropertyConnection_archived", column)); });

            }
            catch (Exception e)
            {
                // Logged; the constructor still returns.
                SqlPatch.Logger.Error(e);
            }
        }

    }

    /// <summary>
    /// Patch for StreetFurniture and its archived table. It has the same ten names as the main-pair
    /// patches but lists main last.
    /// </summary>
    class RemoveHealthColumns091_StreetFurniture : SqlPatch
    {
        public override Guid ID
        {
            get
            {
                return new Guid("f0aa99ca-3e06-4725-83bd-6afaa0a4ed75");
            }
        }
        public override string Description
        {
            get
            {
                return "Remove Health Columns from StreetFurniture";
            }
        }

        /// <summary>
        /// Same construction pattern.
        /// </summary>
        public RemoveHealthColumns091_StreetFurniture()
        {
            IgnoreError = false;
            try
            {
                // Ten names, 20 commands. Only the order differs from the GPT list, and that
                // changes only the order in which drops are queued.
                List<string> columns = new List<string>() { 
                    "OCIHealthRange", "APIRange", "ACIRange", "ORIRange", "mainHealthRange",
                    "OCIHealthFactor", "APIFactor", "ACIFactor", "ORIFactor", "mainHealthFactor"
                };

                // Live table first.
                columns.ForEach((column) => { SqlQueryCommand.Add(PatchHelper.DropColumn_Command("StreetFurniture", column)); });
                // Archived table second.
                columns.ForEach((column) => { SqlQueryCommand.Add(PatchHelper.DropColumn_Command("StreetFurniture_archived", column)); });

            }
            catch (Exception e)
            {
                // Logged and swallowed.
                SqlPatch.Logger.Error(e);
            }
        }

    }

    /// <summary>
    /// Patch for StreetTrees and StreetTrees_archived, with the ten-name main-pair list.
    /// </summary>
    class RemoveHealthColumns092_StreetTrees : SqlPatch
    {
        public override Guid ID
        {
            get
            {
                return new Guid("23042c8d-6cb8-45d9-9d52-9ec7111e33af");
            }
        }
        public override string Description
        {
            get
            {
                return "Remove Health Columns from StreetTrees";
            }
        }

        /// <summary>
        /// Queues the drops at construction, like every other patch here.
        /// </summary>
        public RemoveHealthColumns092_StreetTrees()
        {
            IgnoreError = false;
            try
            {
                // Ten names, 20 commands.
                List<string> columns = new List<string>() { 
                    "OCIHealthRange", "mainHealthRange",  "APIRange", "ACIRange", "ORIRange",
                    "OCIHealthFactor", "mainHealthFactor", "APIFactor", "ACIFactor", "ORIFactor"
                };

                // Live table first.
                columns.ForEach((column) => { SqlQueryCommand.Add(PatchHelper.DropColumn_Command("StreetTrees", column)); });
                // Archived table second, so both schemas lose the same columns.
                columns.ForEach((column) => { SqlQueryCommand.Add(PatchHelper.DropColumn_Command("StreetTrees_archived", column)); });

            }
            catch (Exception e)
            {
                // Logged, not rethrown; any commands added before the failure remain in
                // SqlQueryCommand.
                SqlPatch.Logger.Error(e);
            }
        }

    }
}
