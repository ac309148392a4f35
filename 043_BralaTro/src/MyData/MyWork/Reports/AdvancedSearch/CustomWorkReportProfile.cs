using System;
using System.Xml.Serialization;

namespace MyData.MyWork.Reports.AdvancedSearch
{
    /// <summary>
    /// Represents a custom reporting profile for the MyData Work module
    /// </summary>
    [Serializable]
    public class CustomWorkReportProfile : IComparable<CustomWorkReportProfile>, 
        Cysalix.Controls.PivotTableChartIntegration.IReportProfile
    {
        #region Fields

        /// <summary>
        /// Title and ReportType are public fields, so XmlSerializer writes them; together they
        /// identify a profile for Equals and ordering.
        /// </summary>
        public string Title;
        public string ReportType;
        public bool IsPlotManagerSelected { get; set; }
        /// <summary>
        /// Held only in memory: the ReportProfile property is marked XmlIgnore, so this value is
        /// never written to or read from the XML file.
        /// </summary>
        private Cysalix.Controls.PivotTableChartIntegration.PivotChartReportProfile reportProfile;
        #endregion

        #region Constructor

        /// <summary>
        /// CustomWorkReportProfile constructor
        /// </summary>
        public CustomWorkReportProfile()
        {
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Pivot Chart report profile
        /// </summary>
        [XmlIgnore]
        public Cysalix.Controls.PivotTableChartIntegration.PivotChartReportProfile ReportProfile
        {
            get { return reportProfile; }
            set { reportProfile = value; }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Returns an empty string rather than null when Title is unset, so list controls that
        /// display ToString always get text.
        /// </summary>
        public override string ToString()
        {
            if (Title != null)
            {
                return Title;
            }
            else
            {
                return String.Empty;
            }
        }

        /// <summary>
        /// Two profiles are equal when ReportType and Title match, by string value; other fields
        /// and the pivot profile are ignored.
        /// </summary>
        public override bool Equals(Object obj)
        {
            // Check that passed object is a CustomWorkReportProfile
            if (!(obj is CustomWorkReportProfile)) { return false; }

            CustomWorkReportProfile newObj = (CustomWorkReportProfile)obj;

            bool isEqual = true;

            if (newObj.ReportType != ReportType) { return false; }
            if (newObj.Title != Title) { return false; }

            return isEqual;
        }

        #region IComparable<CustomWorkReportProfile> Members

        /// <summary>
        /// Implements the CompareTo function of the IComparable Interface.
        /// Enables sorting of CustomWorkReportProfiles by ReportType and Title.
        /// </summary>
        public int CompareTo(CustomWorkReportProfile other)
        {
            // This is reference equality, not Equals; equal but distinct profiles fall through to
            // the field comparison.
            if (this == other) { return 0; }

            // Throws if this ReportType or Title is null, or if other is null; both must be set
            // before sorting.
            int result = this.ReportType.CompareTo(other.ReportType);
            if (result == 0)
            {
                return this.Title.CompareTo(other.Title);
            }
            else
            {
                return result;
            }
        }

        #endregion

        #endregion

        /// <summary>
        /// Uses the base reference hash while Equals compares by value, so two equal profiles can
        /// hash differently in a dictionary or set.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #region Cysalix.Controls.PivotTableChartIntegration.IReportProfile Members
        /// <summary>
        /// The name of the report
        /// </summary>
        [XmlIgnore]
        public string Name
        {
            get { return Title; }
        }
        /// <summary>
        /// The category of the report
        /// </summary>
        [XmlIgnore]
        public string Category
        {
            // Every profile reports the same fixed category.
            get { return "All"; }
        }
        /// <summary>
        /// Returns report type
        /// </summary>
        [XmlIgnore]
        string Cysalix.Controls.PivotTableChartIntegration.IReportProfile.ReportType
        {
            get { return this.ReportType; }
        }
        #endregion
    }
}
