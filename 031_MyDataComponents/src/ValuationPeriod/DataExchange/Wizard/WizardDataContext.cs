/*
 * Holds what the import wizard gathers page by page: year, balance type, asset category with its
 * id dictionary, and the Excel path. It also drives the form between pages. Before the mapping
 * page it builds transformationDetails on a background worker, reusing the current one unless an
 * input changed. The mapping page then checks that each mapped worksheet has the seven required
 * columns and maps them by name. Before the integrity page it runs Transform. Before finishing, a
 * second worker writes the valuation period data and reports the result through
 * form.SetCompleteText.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Cysalix.Common.Util;
using Cysalix.ExcelToolkit.DataExchange;
using DevExpress.XtraEditors;
using log4net;
using MyData.Components.ValuationPeriod.DataExchange.Wizard.Data;
using MyData.Components.ValuationPeriod.DataExchange.Wizard.SelectFinancialYear;
using ExportStrategy = Cysalix.ExcelToolkit.DataExchange.ExportStrategy;
using Cysalix.Data.Database;

namespace MyData.Components.ValuationPeriod.DataExchange.Wizard {
    class WizardDataContext {
        private readonly WizardForm form;
        private int financialYear { get; set; }
        private AssetCategory assetCategory { get; set; }
        private string excelFilePath { get; set; }
        private ClosingFinancialYearBalanceType closingBalanceFinancialYearType { get; set; }
        private static readonly ILog logger = LogManager.GetLogger(typeof(WizardDataContext));
        /// <summary>
        /// Stays null until the first mapping-page worker finishes. It is written on that worker
        /// thread and read afterwards on the UI thread, so members using it need
        /// BeforeMappingComponent to have completed.
        /// </summary>
        private Cysalix.DataExchange.Core.TransformationDetails transformationDetails;
        /// <summary>
        /// Rebuilt in OnCategoryNext, then passed both to the data container and to
        /// CreateValuationPeriodData.
        /// </summary>
        private Dictionary<string, int> idDictionary;
        private readonly IDatabaseService _databaseService;

        public WizardDataContext(WizardForm form, IDatabaseService databaseService) {
            this.form = form;
            _databaseService = databaseService;

        }

        internal void OnFinancialYearNext(int fYear, ClosingFinancialYearBalanceType balanceType) {
            financialYear = fYear;
            closingBalanceFinancialYearType = balanceType;
        }

        internal void OnCategoryNext(AssetCategory category) {
            assetCategory = category;
            // Runs on every confirmation of the category page, so going back and picking another
            // category refreshes the dictionary. assetCategory must not be null here.
            idDictionary = CloseValuationPeriodDataHelper.GenerateAssetIdDictionary(assetCategory.Metadata, _databaseService);
        }

        internal void OnExcelFileNext(string path) {
            // A null or empty path keeps the previous path, and CanNextOnXlsPage checks that
            // stored value.
            if (!isValidExcelPath(path)) return;

            excelFilePath = path;
        }

        /// <summary>
        /// Mappings are refreshed first so autoMapColumns sees the current ones. Errors are
        /// refreshed last so they reflect the automatic mapping.
        /// </summary>
        internal void OnMapComponentNext() {
            form.RefreshMappings();
            autoMapColumns();
            form.RefreshMappingErrors();
        }

        internal void OnFixErrorsNext() {
            form.RefreshMappingErrors();
        }

        internal void OnFixIntegrityErrorsNext() {
            form.RefreshDataIntegrityErrors();
        }

        /// <summary>
        /// Only null and empty are rejected; any other string is accepted as it is.
        /// </summary>
        private static bool isValidExcelPath(string path) {
            if (string.IsNullOrEmpty(path)) return false;
            return true;
        }

        #region Requires Transformation Detail

        /// <summary>
        /// The progress form is shown after the worker starts. The completion handler closes it,
        /// and that handler runs on the thread that started the worker.
        /// </summary>
        private void createTransformationDetails_inBackgroundThread() {
            var worker = new BackgroundWorker { WorkerReportsProgress = true };
            worker.DoWork += createTransformationDetailsBWorker_DoWork;
            worker.RunWorkerCompleted += createTransformationDetailsBWorker_RunWorkerCompleted;
            worker.RunWorkerAsync();

            form.ShowProgressForm("Reading excel file...");
        }

        /// <summary>
        /// On failure the message box comes first, then the progress form closes, then the whole
        /// wizard closes. A failed read ends the wizard rather than letting the user continue.
        /// </summary>
        private void createTransformationDetailsBWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            if (e.Error == null) {
                form.SetMappingDetails(transformationDetails.MappingDetails);
            } else {
                string errorMessage = e.Error.Message;
                XtraMessageBox.Show(form, errorMessage, "Error occurred while loading excel file.", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
            form.CloseProgressForm();
            if (e.Error != null) form.Close();
        }

        private void createTransformationDetailsBWorker_DoWork(object sender, DoWorkEventArgs e) {
            createTransformationDetails();
        }

        /// <summary>
        /// Runs on the worker thread. When nothing changed it keeps the existing details, so
        /// mappings made earlier survive moving back and forth.
        /// </summary>
        private void createTransformationDetails() {
            if (requireNewTD()) {
                var targetStrategy = new DataExchangeContainer(financialYear, assetCategory, closingBalanceFinancialYearType, idDictionary);
                var source = new ImportStrategy(targetStrategy);
                var exportStrategy = new ExportStrategy(excelFilePath, false);
                transformationDetails = new Cysalix.DataExchange.Core.TransformationDetails(exportStrategy, source);
            }
        }

        /// <summary>
        /// Any differing input forces a rebuild. For example, the same file and category with year
        /// 2019 changed to 2020 returns true at the year check. The casts rely on the types that
        /// createTransformationDetails itself creates.
        /// </summary>
        private bool requireNewTD() {
            if (transformationDetails == null) return true;
            var sourceStrategy = (ExportStrategy)transformationDetails.SourceStrategy;
            var dataContainer = (DataExchangeContainer)transformationDetails.TargetStrategy.DataContainer;
            if (dataContainer.FinancialYear != financialYear) return true;
            if (!dataContainer.AssetCategory.Equals(assetCategory.Name)) return true;
            if (dataContainer.BlanceType != closingBalanceFinancialYearType) return true;
            if (!sourceStrategy.FilePath.Equals(excelFilePath)) return true;
            return false;
        }

        /// <summary>
        /// This does nothing while any mapped worksheet lacks a required column. Otherwise each
        /// source column name is mapped to its column in the first container table, for every
        /// mapping.
        /// </summary>
        private void autoMapColumns() {
            if (!this.validateSourceColumns()) return;

            var targetContainer = (DataExchangeContainer)transformationDetails.TargetStrategy.DataContainer;
            var periodTable = (DataExchangeContainer.PeriodDataDataTable)targetContainer.Tables[0];
            foreach (var mapping in transformationDetails.MappingDetails.Mappings) {
                mapping.Map("AssetID", periodTable.AssetIDColumn.ColumnName);
                mapping.Map("RV", periodTable.RVColumn.ColumnName);
                mapping.Map("WDV", periodTable.WDVColumn.ColumnName);
                mapping.Map("DailyDep", periodTable.DDColumn.ColumnName);
                mapping.Map("ResidualValue", periodTable.ResidaulValueColumn.ColumnName);
                mapping.Map("CapitalExp", periodTable.CapExpColumn.ColumnName);
                mapping.Map("WIP", periodTable.WIPColumn.ColumnName);
            }
        }

        /// <summary>
        /// These seven names are the source names that autoMapColumns maps, so the two lists must
        /// change together.
        /// </summary>
        private static class Columns {
            private static readonly List<string> requiredColumns = new List<string>{
                { "AssetID"},
                { "RV"},
                { "WDV"},
                { "DailyDep"},
                { "ResidualValue"},
                { "CapitalExp"},
                { "WIP"}                
            };

            public static IEnumerable<string> RequiredColumns {
                get { return requiredColumns; }
            }
        }

        internal bool CanNextOnXlsPage() {
            return isValidExcelPath(excelFilePath);
        }

        /// <summary>
        /// An empty string means the page may advance; any other text is the message to show. Only
        /// the first invalid worksheet is reported. For example, a sheet 'Roads' lacking RV and WIP
        /// yields the header followed by tab-indented RV, then WIP, in list order.
        /// </summary>
        internal string CanNextOnComponentMappingPage() {
            if (!hasComponentMappings) return "At least 1 asset component needs be mapped.";

            var sourceName = whichMapSourceTableIsInvalid();

            if (!string.IsNullOrEmpty(sourceName)) {
                var text = new StringBuilder(string.Format("Worksheet '{0}' is missing the following required columns:", sourceName));
                text.AppendLine();
                IEnumerable<string> missingRequiredColumns = getMissingRequiredColumns(transformationDetails.MappingDetails.Source[sourceName]);
                foreach (string column in missingRequiredColumns) {
                    text.AppendLine("\t\t" + column);
                }
                return text.ToString();
            }
            return string.Empty;
        }

        private bool hasComponentMappings {
            get { return !EnumerableHelper.IsEmpty(transformationDetails.MappingDetails.Mappings); }
        }

        private bool validateSourceColumns() {
            var sourceName = whichMapSourceTableIsInvalid();
            return string.IsNullOrEmpty(sourceName);
        }

        /// <summary>
        /// Returns the first failing source table name. It returns an empty string when every
        /// mapping passes, which includes having no mappings.
        /// </summary>
        private string whichMapSourceTableIsInvalid() {
            foreach (var mapping in transformationDetails.MappingDetails.Mappings.Where(mapping => !validateSourceColumns(mapping.Source))) {
                return mapping.Source.TableName;
            }
            return string.Empty;
        }
        private static bool validateSourceColumns(Cysalix.DataExchange.Core.ITable sourceTable) {
            return getMissingRequiredColumns(sourceTable).Count() == 0;
        }

        private static IEnumerable<string> getMissingRequiredColumns(Cysalix.DataExchange.Core.ITable table) {
            // ToList evaluates the query once, so the Count and the later enumeration both see the
            // same result.
            return Columns.RequiredColumns.Where(requiredColumn => !table.ContainsColumn(requiredColumn)).ToList();
        }

        #endregion

        internal void BeforeSelectAssetCategory() {
            form.LoadFinancialYearData(financialYear, closingBalanceFinancialYearType);
        }

        internal void BeforeMappingComponent() {
            createTransformationDetails_inBackgroundThread();
        }

        /// <summary>
        /// Transform runs synchronously on the calling thread before the integrity errors are
        /// refreshed.
        /// </summary>
        internal void BeforeDataIntegrityCheck() {
            transformationDetails.Transform();
            form.RefreshDataIntegrityErrors();
        }

        internal void BeforeFinish() {
            var worker = new BackgroundWorker { WorkerReportsProgress = true };
            worker.DoWork += createValuationPeriodDataBWorker_DoWork;
            worker.RunWorkerCompleted += createValuationPeriodDataBWorker_RunWorkerCompleted;
            worker.RunWorkerAsync();

            form.ShowProgressForm("Creating valuation period data...");
        }

        /// <summary>
        /// The text of either outcome goes to SetCompleteText. On success that text is only the
        /// year; on failure the exception is logged and the wizard stays open.
        /// </summary>
        private void createValuationPeriodDataBWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            string message;
            if (e.Error != null) {
                message = string.Format("An error has occurred while trying to imported closing financial year data for {0}.{1}{1}Please contact your administrator.", financialYear, Environment.NewLine);
                logger.Error(message, e.Error);
            } else {
                message = financialYear.ToString();
            }
            form.SetCompleteText(message);
            form.CloseProgressForm();
        }

        private void createValuationPeriodDataBWorker_DoWork(object sender, DoWorkEventArgs e) {
            createValuationData();
        }

        /// <summary>
        /// Every container table is cast to PeriodDataDataTable, and any table of another type
        /// makes Cast throw. That exception reaches the completion handler as e.Error.
        /// </summary>
        private void createValuationData() {
            var dataContainer = (DataExchangeContainer)transformationDetails.TargetStrategy.DataContainer;
            CloseValuationPeriodDataHelper.CreateValuationPeriodData(closingBalanceFinancialYearType, assetCategory.Metadata, financialYear,
                                                              (dataContainer.Tables.Cast<DataExchangeContainer.PeriodDataDataTable>()).ToArray(), idDictionary, _databaseService, true);
        }
    }
}
