/*
 * Contract for building an SmpConfig data store. GenerateDataStore takes a file path and the
 * selected options, each Transform method handles one kind of data for an asset category
 * (TransformBOQ takes none), and OnComplete returns a result for a file name.
 */
using System;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;

namespace MyData.MyWork.DataExchange.SmpConfig
{
    public interface ISmpConfigDataExchangeHelper
    {
        bool GenerateDataStore(string filePath, String[] selectedOptions);
        DataStore.V1.SmpConfigDataExchangeResult OnComplete(string fileName);

        DataStore.V1.SmpConfigDataStore DataStore { get; }

        void TransformWorkActivity(string assetCategory);
        void TransformChecklist(string assetCategory, bool includeDefectItemWorkActivity);
        void TransformPmScheduler(string assetCategory);
        void TransformWorkTicketTemplate(string assetCategory);
        void TransformResponseTime(string assetCategory);
        void TransformBOQ();
    }
}
