/*
 * Sets treatmentComponentName to 'main' on every Treatments row that was triggered by capital
 * works and whose parent is SewerPlantAndEquipment or WaterPlantAndEquipment. Execute reads those
 * rows into a DataTable, changes the column in memory and writes the table back through
 * CysalixDataTableHelper on the same connection. The injected IDatabaseService supplies both the
 * data adapter and the helper.
 */
using System;
using System.Data;
using System.Data.Common;
using Cysalix.Data.Database;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.Patches
{
    class UpdateComponentNamelySpecificTreatments : MyData.Components.Patch.Patch
    {
        public override Guid ID
        {
            get { return new Guid("A1C8407E-3149-4BA1-B1F1-C21181AEB0FB"); }
        }

        public override string Description
        {
            get { return "Updates treatmentComponentName in treatments for SewerPlantAndEquipment and WaterPlantAndEquipment"; }
        }

        private readonly IDatabaseService _databaseService;
        internal UpdateComponentNamelySpecificTreatments(IDatabaseService databaseService)
        {
            _databaseService = databaseService;
        }

        public override bool Execute(DbConnection connection)
        {
            var treatmentList = GetCapWorksTreatment(connection);
            foreach (DataRow row in treatmentList.Rows)
            {
                row["treatmentComponentName"] = "main";
            }

            using (var treatmentTable = new CysalixDataTableHelper(treatmentList, treatmentColumnChooser, _databaseService))
            {
                treatmentTable.UpdateDataTable(connection, false);
                return true;
            }
        }

        /// <summary>
        /// Column filter passed to CysalixDataTableHelper; it accepts every column of the loaded
        /// table.
        /// </summary>
        private bool treatmentColumnChooser(DataColumn column)
        {
            return true;
        }

        /// <summary>
        /// Loads whole rows with SELECT *, so the table written back carries every Treatments
        /// column. If no rows match, the update loop in Execute does nothing.
        /// </summary>
        private DataTable GetCapWorksTreatment(DbConnection connection)
        {
            using (var resultDt = new DataTable("Treatments"))
            using (var command = connection.CreateCommand())
            using (var databaseAdapter = _databaseService.CreateDataAdapter())
            {
                command.CommandText = String.Format("SELECT * FROM [Treatments] WHERE [triggeredByCapWorks] = 1 and [parentName] in ('SewerPlantAndEquipment','WaterPlantAndEquipment')");
                databaseAdapter.SelectCommand = command;
                databaseAdapter.Fill(resultDt);

                return resultDt;
            }
        }
    }
}
