/*
 * Runs impairment report delegates into one shared ImpairmentReportDataSet and shows the result in
 * a modal ImpairmentReportView. GenerateReport must fill the data set before DisplayReport shows
 * it, and CleanupReport disposes it, so cleanup belongs last. InitReport and TransformReport do
 * nothing, and GenerateReport returns no XML.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Reporting;
using MyData.Core.CoreReporting.Data;
using MyData.Core.CoreReporting.Generators;
using MyData.Core.XtraReporting;

namespace MyData.Core.CoreReporting
{
    public class ImpairmentReportDialogEngine : ReportEngine
    {

        private readonly List<ImpairmentReportGenerationDelegate> _reportGenerationDelegate;
        private readonly ImpairmentReportDataSet _reportDataSet;
        private readonly IReportMetaData _reportMetaData;
        private readonly IReportFilter _reportFilter;

        public List<IAssetCategoryMetadata> AssetCategories { get; set; }


        /// <summary>
        /// GenerateReport indexes assetCategories with each delegate's position, so the list needs
        /// at least as many entries as there are delegates or an out-of-range exception follows.
        /// The data set created here is the one every delegate writes into.
        /// </summary>
        public ImpairmentReportDialogEngine(List<IAssetCategoryMetadata> assetCategories, List<ImpairmentReportGenerationDelegate> checkedAssetReportGenerationDelegate, IReportMetaData reportMetaData, IReportFilter reportFilter)
        {
            AssetCategories = assetCategories;
            _reportGenerationDelegate = checkedAssetReportGenerationDelegate;
            _reportDataSet = new ImpairmentReportDataSet();
            _reportMetaData = reportMetaData;
            _reportFilter = reportFilter;
            
        }

        

        protected override void InitReport(string logoPath)
        {}

        /// <summary>
        /// Generator i is paired with AssetCategories[i]. The step is 100 / count, for example 33
        /// for 3 generators, and an empty list skips the division and generates nothing.
        /// </summary>
        protected override XmlDocument GenerateReport()
        {
           
            var checkedReportCount = _reportGenerationDelegate.Count;
            var progressBarUpdate = checkedReportCount > 0 ? 100 / checkedReportCount : 0;
            var progressCount = 0;

            for (var i = 0; i < checkedReportCount; i++)
            {
                var reportGenerator = _reportGenerationDelegate[i];
                // Every call gets the same data set and filter plus the metadata's statement date,
                // so rows from all categories accumulate in one place.
                reportGenerator.Invoke(AssetCategories[i], _reportFilter, _reportDataSet, _reportMetaData.ReportStatementDate);
                
                progressCount += progressBarUpdate;
                SetProgress(progressCount);
            }
            return null;
        }

        protected override void TransformReport(XmlDocument xmlReport){}

        protected override void DisplayReport(Form parentForm)
        {

            // The view gets the filled data set and metadata; the using block disposes the form
            // once the modal ShowDialog returns.
            using (Form dialog = new ImpairmentReportView(_reportDataSet,_reportMetaData))
            {
                dialog.StartPosition = FormStartPosition.CenterParent;
                dialog.ShowDialog(parentForm);
            }
            
        }

        /// <summary>
        /// Disposes the data set that DisplayReport showed, so this must not run before display.
        /// </summary>
        protected override void CleanupReport(){ _reportDataSet.Dispose(); }
    }
}
