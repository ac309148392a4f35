/*
 * Builds a report options dialog whose layout is driven by the flags of one report handler, then
 * turns the user's choices into a report. The constructor lists the asset categories, sets up the
 * filter control from the handler's flags and, when the handler uses financial years, keeps the
 * statement date in step with the selected year. On Generate, the checked categories go to the
 * handler's generator, and GetStatementDate supplies the date kept within the required year
 * bounds. The engine the generator builds is then shown with this dialog as owner.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Cysalix.Data.Database;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Reporting;
using MyData.Components.Services;
using MyData.Components.ValuationPeriod;
using MyData.Core.CoreReporting.Data;
using MyData.Core.CoreReporting.Generators;
using MyData.Resource;

namespace MyData.Core.CoreReporting
{
    /// <summary>
    /// The report dialog of an IGenericReportHandler: the asset categories to report on, the
    /// statement date (with the financial year when the handler asks for one) and the filters the
    /// handler supports. Generate has the handler's generator build the report engine for the
    /// checked categories and shows the report.
    /// </summary>
    public class GenericReportDialog : XtraForm
    {
        /// <summary>
        /// Kept because GetStatementDate and the Generate handler read its flags and create its
        /// generator after construction.
        /// </summary>
        protected readonly IGenericReportHandler _handler;
        protected readonly IDatabaseService _databaseService;
        protected readonly IMessageService _messageService;
        /// <summary>
        /// Null when the shorter constructor is used, and passed to CreateGenerator as it is, as is
        /// the variable manager service.
        /// </summary>
        protected readonly IXmlResourceService _xmlResourceService;
        protected readonly IVariableManagerService _variableManagerService;

        /// <summary>
        /// Each item holds its category object as the value, which CheckedCategories reads back.
        /// </summary>
        protected readonly CheckedListBoxControl checkedListBoxAsset = new CheckedListBoxControl { Dock = DockStyle.Fill, Name = "checkedListBoxAsset" };
        protected readonly DateEdit statementDateEdit = new DateEdit { Name = "statementDateEdit", Width = 120 };
        /// <summary>
        /// Added to the dialog only when the handler has financial years; GetStatementDate checks
        /// the same flag before reading it.
        /// </summary>
        protected readonly UseFinancialYearUserControl financialYearControl = new UseFinancialYearUserControl { Name = "financialYearControl", Width = 160, Height = 24 };
        protected readonly ReportFilterControl reportFilter = new ReportFilterControl { Dock = DockStyle.Fill, Name = "reportFilter" };
        protected readonly SimpleButton buttonGenerate = new SimpleButton { Text = "Generate", Name = "buttonGenerate" };

        /// <summary>
        /// For the designer only.
        /// </summary>
        public GenericReportDialog()
        {
        }

        /// <summary>
        /// Passes null for the XML resource and variable manager services, which then reach the
        /// generator as null.
        /// </summary>
        public GenericReportDialog(IGenericReportHandler handler, IEnumerable<IAssetCategoryMetadata> assetCategories,
            IDatabaseService databaseService, IMessageService messageService, IFinancialYearInformation financialYearInfo)
            : this(handler, assetCategories, null, databaseService, messageService, null, financialYearInfo)
        {
        }

        public GenericReportDialog(IGenericReportHandler handler, IEnumerable<IAssetCategoryMetadata> assetCategories,
            IXmlResourceService xmlResourceService, IDatabaseService databaseService, IMessageService messageService,
            IVariableManagerService variableManagerService, IFinancialYearInformation financialYearInfo)
        {
            _handler = handler;
            _xmlResourceService = xmlResourceService;
            _databaseService = databaseService;
            _messageService = messageService;
            _variableManagerService = variableManagerService;

            Text = handler.Title;
            Width = 720;
            Height = 520;
            StartPosition = FormStartPosition.CenterParent;

            // A report built per valuation component lists only the categories that have one.
            foreach (var category in assetCategories.Where(c => !handler.IsReportValuationComponentDependent || c.ValuationOutputs.Any()))
            {
                checkedListBoxAsset.Items.Add(new CheckedListBoxItem(category, category.UIMetadata.DisplayName, CheckState.Unchecked));
            }

            reportFilter.UseArchive = handler.HasArchiveFiltering;
            reportFilter.UseZone = handler.HasZoneFiltering;
            reportFilter.UseHierarchy = handler.HasHierarchyFiltering;
            reportFilter.UseStartDate = handler.HasStartDateFiltering;
            reportFilter.UseEndDate = handler.HasEndDateFiltering;
            reportFilter.UseAssetClasssGrouping = handler.HasAssetClasssGrouping;
            // The handler's default dates, which may be null, preselect the filter's date range.
            reportFilter.SelectedStartDate = handler.DefaultStartDate;
            reportFilter.SelectedEndDate = handler.DefaultEndDate;

            // Today is the fallback; the financial year block below overwrites it when a year
            // picker with a data context is present.
            statementDateEdit.DateTime = DateTime.Today;
            // The date can be edited when the handler filters by date or corrects the statement
            // date; otherwise it keeps its initial value.
            statementDateEdit.Enabled = handler.IsDateFilterEnabled || handler.HasStatementDateCorrection;
            var datePanel = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true, Name = "datePanel" };
            datePanel.Controls.Add(new Label { Text = "Statement date", AutoSize = true, Anchor = AnchorStyles.Left });
            datePanel.Controls.Add(statementDateEdit);
            if (handler.HasFinancialYear)
            {
                financialYearControl.AssignAllYears(financialYearInfo);
                // When AssignAllYears leaves no data context, the date is not tied to a year, and
                // GetStatementDate skips the year clamp.
                if (financialYearControl.DataContext != null)
                {
                    // The handler is subscribed before the initial assignment below, so every
                    // later year change also moves the date. The initial call aligns the date with
                    // the year selected at start.
                    financialYearControl.DataContext.SelectedYearChanged += (sender, e) => statementDateEdit.DateTime = YearStatementDate(financialYearControl.DataContext.SelectedYear);
                    statementDateEdit.DateTime = YearStatementDate(financialYearControl.DataContext.SelectedYear);
                }
                datePanel.Controls.Add(new Label { Text = "Financial year", AutoSize = true, Anchor = AnchorStyles.Left });
                datePanel.Controls.Add(financialYearControl);
            }

            var categories = new GroupBox { Text = "Asset categories", Dock = DockStyle.Left, Width = 260 };
            categories.Controls.Add(checkedListBoxAsset);
            var filters = new GroupBox { Text = "Filters", Dock = DockStyle.Fill };
            filters.Controls.Add(reportFilter);
            var cancel = new SimpleButton { Text = "Close", Name = "buttonClose", DialogResult = DialogResult.Cancel };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            buttons.Controls.AddRange(new Control[] { cancel, buttonGenerate });
            buttonGenerate.Click += (sender, e) => ButtonGenerateClick(sender, e);

            // The filling group is added first, so it is docked last and takes the space the left,
            // top and bottom panels leave. The description label, added after the date panel, ends
            // up above it.
            Controls.Add(filters);
            Controls.Add(categories);
            Controls.Add(datePanel);
            if (!string.IsNullOrEmpty(handler.Description))
            {
                Controls.Add(new Label { Text = handler.Description, Dock = DockStyle.Top, AutoSize = true, Name = "descriptionLabel" });
            }
            Controls.Add(buttons);
            CancelButton = cancel;
        }

        /// <summary>
        /// The categories the user checked.
        /// </summary>
        public List<IAssetCategoryMetadata> CheckedCategories
        {
            // Items whose value is not a category are dropped by OfType, and a new list is built
            // on every read.
            get { return checkedListBoxAsset.CheckedItems.Select(item => item.Value).OfType<IAssetCategoryMetadata>().ToList(); }
        }

        /// <summary>
        /// The statement date the report is stated at: the chosen date, kept within the selected
        /// financial year when the handler corrects it, and within the current financial year when
        /// the handler allows only that one.
        /// </summary>
        public DateTime GetStatementDate()
        {
            // The time part is dropped, so the generator receives midnight of the chosen day.
            DateTime date = statementDateEdit.DateTime.Date;
            var helper = FinancialYearHelper.Instance;
            if (_handler.HasFinancialYear && _handler.HasStatementDateCorrection && financialYearControl.DataContext != null)
            {
                int year = financialYearControl.DataContext.SelectedYear;
                // For example, a chosen date three days after the selected year's end becomes that
                // end date, and a date before the year's start becomes the start date.
                date = Clamp(date, helper.GetFinancialYearStartDate(year), helper.GetFinancialYearEndDate(year));
            }
            if (_handler.IsDateFilteredOnlyCFY)
            {
                // Applied after the year clamp, so when both flags hold, the current year's bounds
                // decide the result.
                date = Clamp(date, helper.CurrentStartDate, helper.CurrentEndDate);
            }
            return date;
        }

        /// <summary>
        /// Builds the report engine of the handler's generator for the checked categories and shows
        /// the report over this dialog.
        /// </summary>
        public virtual void ButtonGenerateClick(object sender, EventArgs e)
        {
            var assetCategories = CheckedCategories;
            // With no category checked, the user is told so and no generator is created.
            if (assetCategories.Count == 0)
            {
                XtraMessageBox.Show(this, "Select at least one asset category.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            IAssetReportGenerator generator = _handler.CreateGenerator(assetCategories, _xmlResourceService, _databaseService, _messageService, _variableManagerService);
            generator.ValidReportEngine(this);
            // The metadata carries the handler's title, the corrected statement date and the
            // generation time.
            var reportMetaData = new ReportMetaData(_handler.Title, GetStatementDate(), DateTime.Now);
            ReportEngine engine = generator.CreateReportEngine(reportMetaData, reportFilter, this);
            engine.ShowReport(this, null);
        }

        /// <summary>
        /// For the current financial year, the date is today kept within that year's bounds; for
        /// any other year, it is that year's end date. For example, choosing an earlier year sets
        /// the statement date to its last day.
        /// </summary>
        private static DateTime YearStatementDate(int year)
        {
            var helper = FinancialYearHelper.Instance;
            return year == helper.CurrentFinancialYear ? Clamp(DateTime.Today, helper.CurrentStartDate, helper.CurrentEndDate) : helper.GetFinancialYearEndDate(year);
        }

        private static DateTime Clamp(DateTime date, DateTime start, DateTime end)
        {
            // Returns start for dates before it, end for dates after it, and the date itself
            // otherwise.
            return date < start ? start : date > end ? end : date;
        }
    }
}
