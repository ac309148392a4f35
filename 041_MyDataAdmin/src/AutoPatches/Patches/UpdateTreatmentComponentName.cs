/*
 * Fills in treatmentComponentName for Treatments rows triggered by cap works that still lack one.
 * Each row's parentName selects its asset category, and
 * UpdateCapitalWDVAdjustmentHelper.GetComponent finds the component for that row and category. The
 * row gets that component's name, or "Unknown" when none is found. The whole table is then written
 * back in one update on the given connection.
 */
using MyData.Components.Patch;
using System;
using System.Linq;
using System.Data;
using MyData.Components.Services;
using Cysalix.Data.Database;
using System.Data.Common;
using MyData.Components.AssetRegister.Data.Metadata;

namespace MyData.Admin.AutoPatches.Patches
{
    class UpdateTreatmentComponentName : MyData.Components.Patch.Patch
    {
        private readonly IAssetRegisterService _assetRegisterService;
        private readonly IDatabaseService _databaseService;
        private readonly UpdateCapitalWDVAdjustmentHelper _helper;

        public override Guid ID
        {
            get { return Guid.Parse("{417FA34C-B161-4AA7-BEAC-BEEB6DF25E0A}"); }
        }

        public override string Description
        {
            get { return "Updates treatmentComponentName in treatment table with component name"; }
        }

        internal UpdateTreatmentComponentName(IAssetRegisterService assetRegisterService, IDatabaseService databaseService) 
        {
            _assetRegisterService = assetRegisterService;
            _databaseService = databaseService;
            _helper = new UpdateCapitalWDVAdjustmentHelper();
        }

        public override bool Execute(DbConnection connection)
        {
            // ToDictionary throws if two categories share an Identifier, so identifiers must be
            // unique.
            var all = _assetRegisterService.GetAllAssetCategories()
                .ToDictionary(x => x.Identifier, x => x);
            

            var capworksTreatments = GetCapWorksTreatment(connection);

            foreach (DataRow trt in capworksTreatments.Rows)
            {
                // A parentName with no matching category throws KeyNotFoundException, ending the
                // patch before anything is saved.
                var category = all[trt["parentName"].ToString()];
                var year = "";

                var componentName = "Unknown";
                // The year returned through the out parameter is not used here.
                var component = _helper.GetComponent(trt, category, out year);
                if (component != null)
                    componentName = component.ComponentName;

                // Writing "Unknown" rather than leaving null means a later run's null filter will
                // not select the row again.
                trt["treatmentComponentName"] = componentName;
            }
            using (var table = new CysalixDataTableHelper(capworksTreatments, treatmentColumnChooser, _databaseService))
            {
                table.UpdateDataTable(connection, false);
                return true;
            }
        }
        /// <summary>
        /// Returning true for every column makes the update include all columns of the table.
        /// </summary>
        private bool treatmentColumnChooser(DataColumn column)
        {
            return true;
        }
        
        private DataTable GetCapWorksTreatment(DbConnection connection)
        {
            using (var dataTable = new DataTable("Treatments"))
            {
                using (var command = connection.CreateCommand())
                {
                    using (var dataAdapter = _databaseService.CreateDataAdapter())
                    {
                        // Only rows with no component name that were triggered by cap works are
                        // read, ordered by uniqueID.
                        command.CommandText = string.Format(@"SELECT * FROM [Treatments] WHERE [treatmentComponentName] is null and [triggeredByCapWorks] = 1 order by uniqueID");
                        dataAdapter.SelectCommand = command;
                        dataAdapter.Fill(dataTable);
                        return dataTable;
                    }
                }
            }
        }
    }
}
