/*
 * Holds the settings of a saved asset search and serves them as a report profile whose report type
 * is fixed. The class is marked serializable for XML, but the path, posting date and chart profile
 * are left out of it. Profiles sort by report type, then by name.
 */
using System;
using Xml = System.Xml.Serialization;
using MyData.Util;
using Cysalix.Controls.PivotTableChartIntegration;

namespace MyData.Components.Search
{
	[Serializable]
	public class SearchProfile : IComparable<SearchProfile>, IReportProfile
	{

		public string ProfileName { get; set; }

		public string ProfileVersion { get; set; }

		/// <summary>
		/// Excluded from XML, so a deserialized profile has no path until one is assigned.
		/// </summary>
		[Xml.XmlIgnore]

		public string ProfilePath { get; set; }
		
		
		public string SelectedAssetCategoryName { get; set; }

		// FilterString must conform to Data.Query WhereClause "[Asset].[Name] = 'aaa'"
		public string FilterString { get; set; }

		public bool IsInvisibleAssetIncluded { get; set; }

		public bool IsArchinvedDataEnabled { get; set; }

		public DateTime ArchinvedDate { get; set; }

		public DateTime ArchinvedDateMin { get; set; }

		public bool ReduceTree { get; set; }

		public bool IsPlotManagerSelected { get; set; }

		public  SerializableDictionary<string, string[]> TabSelectedFieldsMappingList { get; set; }

		[Xml.XmlIgnore]
		public DateTime PostingDate { get; set; }
		
		public override string ToString(){
			return ProfileName;
		}

		#region IReportProfile Members

		public string Name
		{
			get { return ProfileName; }
		}

		public string Category
		{
			get { return SelectedAssetCategoryName; }
		}

		public string ReportType
		{
			get { return "AssetRegister"; }
		}

		[Xml.XmlIgnore]
		public PivotChartReportProfile ReportProfile
		{
			get
			{
				return reportProfile;
			}
			set
			{
				reportProfile = value;
			}
		}
		PivotChartReportProfile reportProfile;

		public int CompareTo(SearchProfile other)
		{
			// The same instance gives 0 at once. Otherwise, ReportType is the same constant for
			// every profile, so c is 0 and the order follows a culture-sensitive ProfileName
			// comparison. A null other, or a null own ProfileName, throws.
			if (this == other)
			{
				return 0;
			}
			else
			{
				int c = this.ReportType.CompareTo(other.ReportType);
				if (c == 0)
				{
					return this.ProfileName.CompareTo(other.ProfileName);
				}
				else
				{
					return c;
				}
			}
		}

		#endregion
	}
}
