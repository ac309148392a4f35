/*
 * Builds a treatment report by running one generation delegate per asset category to fill a shared
 * TreatmentReportDataSet, then shows that data set in a CapitalWorksRegisterReportDialog.
 * GenerateReport fills the data set and advances progress but returns no XML, and TransformReport
 * does nothing. DisplayReport reads the filled data set and CleanupReport disposes it, so cleanup
 * must come after display.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Core.CoreReporting;
using MyData.Core.CoreReporting.Data;
using MyData.Core.CoreReporting.Generators;

namespace MyData.Core.XtraReporting
{
    public class XtraTreatmentReportEngine : XtraReportEngineBase
    {
        private readonly IReportFilter _reportFilter;
        /// <summary>
        /// Matched to AssetCategories by position: the delegate at index i handles category i, so
        /// this list needs at least as many entries as there are categories.
        /// </summary>
        private readonly List<TreatmentReportGenerationDelegate> _checkedAssetReportGenerationDelegates;
        private readonly TreatmentReportDataSet _dataSet;
        private readonly IReportMetaData _reportMetaData;

        public XtraTreatmentReportEngine(List<IAssetCategoryMetadata> list, List<TreatmentReportGenerationDelegate> checkedAssetReportGenerationDelegates,
            IReportMetaData reportMetaData, IReportFilter reportFilter)
        {
            AssetCategories = list;
            _checkedAssetReportGenerationDelegates = checkedAssetReportGenerationDelegates;
            _reportFilter = reportFilter;
            // Owned by this engine: created here, filled by the delegates and disposed in
            // CleanupReport.
            _dataSet = new TreatmentReportDataSet();
            _reportMetaData = reportMetaData;
        }

        protected List<IAssetCategoryMetadata> AssetCategories { get; set; }

        protected override XmlDocument GenerateReport()
        {
            int total = _checkedAssetReportGenerationDelegates.Count;
            // This is integer division, so 3 delegates give 33 per step and progress ends at 99,
            // not 100; an empty delegate list throws DivideByZeroException.
            int percentage = 100/total;
            int progress = 0;
            int index = 0;

            foreach (var assetCategory in AssetCategories)
            {
                _checkedAssetReportGenerationDelegates[index].Invoke(assetCategory, _dataSet, _reportFilter, _reportMetaData.ReportStatementDate);
                index++;

                progress += percentage;
                base.SetProgress(progress);
            }
            
            // No XML document is built; the results exist only in _dataSet.
            return null;
        }

        protected override void TransformReport(XmlDocument xmlReport)
        {
            
        }

        protected override void DisplayReport(Form parentForm)
        {               
            // The dialog is disposed when this block exits, but _dataSet stays alive until
            // CleanupReport.
            using (var reportDialog = new CapitalWorksRegisterReportDialog(_dataSet, _reportMetaData))
            {
                reportDialog.ShowDialog(parentForm);
            }
            
        }

        protected override void CleanupReport()
        {
            _dataSet.Dispose();
        }
    }
}
