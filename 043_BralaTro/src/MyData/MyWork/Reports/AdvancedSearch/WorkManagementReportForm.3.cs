/*
 * Adds a Type property and a logger to the partial report form; Type holds no state of its own.
 */
using System;
using Cysalix.Controls.PivotTableChartIntegration;
using log4net;
using MyData.Components.Control;

namespace MyData.MyWork.Reports.AdvancedSearch
{
    public partial class WorkManagementReportForm : MyDataBaseForm, IReportPlotManager
    {
        #region Properties

        /// <summary>
        /// Gets the type.
        /// </summary>
        public string Type
        {
            // Nothing is cached, so each read calls TypeString() again.
            get { return this.TypeString(); }
        }

        #endregion Properties

        #region Members

        /// <summary>
        /// Static, so all instances share one logger named after this form type.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(WorkManagementReportForm));

        #endregion Members
    }
}
