using System;
using System.Data;
using MyData.Components.Services.SSASReporting.Interfaces;

namespace MyData.Components.Services.SSASReporting.Implementation
{
    internal abstract class Report : IReport
    {
        private readonly IReportDataWriter writer;
        private readonly ReportType reportType;
        private readonly DateTime statementDate;

        #region constructor
        /// <summary>
        /// This constructor Should be called from any derived class to set statement date, writer and report type
        /// </summary>
        protected Report(ReportType reportType, DateTime statementDate, IReportDataWriter writer)
        {
            // Checked before CanSupports, which would otherwise fail with a NullReferenceException
            // rather than name the argument.
            if (writer == null)
            {
                throw new ArgumentNullException("writer");
            }

            // Rejecting an unsupported kind here means every report holds a writer that accepts
            // its ReportType, and since both fields are readonly this holds for the report's whole
            // life.
            if (!writer.CanSupports(reportType))
            {
                var message = string.Format("Writer of type {0} does not support report type {1}",
                                            writer.GetType().Name, reportType);
                throw new NotSupportedException(message);
            }

            this.writer = writer;
            this.reportType = reportType;
            this.statementDate = statementDate;
        }
        #endregion constructor

        #region Public Propoerties

        public IReportDataWriter Writer
        {
            get { return writer;}
        }
        /// <summary>
        /// Only derived classes set ID and Timestamp; until one does they stay Guid.Empty and
        /// DateTime.MinValue.
        /// </summary>
        public Guid ID { get; protected set; }

        public DateTime Timestamp { get; protected set; }

        public ReportType ReportType
        {
            get { return reportType; }
        }

        public DateTime StatementDate
        {
            get { return statementDate; }
        }

        public bool IsDeleted { get; set; }

        /// <summary>
        /// Description of the element, This property is available to save to database.
        /// User set this property base upon the type of report generation tool
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// This property complying the actual layout data - Layout's columns structure
        /// User set this property base upon the type of report generation tool
        /// </summary>
        public byte[] Layout { get; set; }
        #endregion Public Propoerties

        #region Public Methods

        /// <summary>
        /// The writer receives this report alongside the data set.
        /// </summary>
        public void UploadData(System.Data.DataSet data)
        {
            writer.UploadReportData(this, data);
        }

        public void UpdateReport()
        {
            writer.UpdateReport(this);
        }
        #endregion Public Methods
    }
}
