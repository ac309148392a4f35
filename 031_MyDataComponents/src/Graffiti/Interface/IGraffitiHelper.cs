/*
 * Lists the helper operations GraffitiService relies on: giving out the file validator, loading
 * metadata, querying report data, building the upload data set, and saving export or import
 * changes back to the database.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using Cysalix.Data.Database;
using MyData.Metadata;

namespace MyData.Components.Graffiti.Interface
{
    /// <summary>
    /// Supported tasks with Graffiti services
    /// </summary>
    public interface IGraffitiHelper
    {
        IValidateGraffitiFile ValidateGraffitiFile();
        IDataMetadata GetMetadata();
        DataTable GetGraffitiReportData(string filter, IDataMetadata metadata);
        GoodbyeGraffitiDataSet FillGraffitiDataSet(DataView sourceView, string roadTypeMappingPath, BackgroundWorker workerThread);
        void UpdateGraffitiDb_Export(DataView sourceView);
        List<int> UpdateToGraffitiDb(GraffitiImportFile[] importFile, DataTable graffitiReportData);
    }
}
