/*
 * Declares graffiti steps: build a report table from a filter and metadata, and update the
 * graffiti store from import files and that table, returning ints. It also fills a data set from a
 * DataView, with a BackgroundWorker passed in.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using MyData.Components.Graffiti.Import.DataSet;
using MyData.Metadata;
using MyData.Util;

namespace MyData.Components.Graffiti.Interface
{
    public interface IGraffitiHelper
    {
        IValidateGraffitiFile ValidateGraffitiFile();
        IDataMetadata GetMetadata();
        DataTable GetGraffitiReportData(string filter, IDataMetadata metadata);
        List<int> UpdateToGraffitiDb(GraffitiImportFile[] importFile, DataTable graffitiReportData);
        GoodbyeGraffitiDataSet FillGraffitiDataSet(DataView sourceView, string roadTypeMappingPath, BackgroundWorker workerThread);
        void UpdateGraffitiDb_Export(DataView sourceView);
    }
}
