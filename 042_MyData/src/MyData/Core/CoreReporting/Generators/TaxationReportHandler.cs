/*
 * Describes the taxation report to a generic report host. The title defaults to "Depreciation
 * Report", the description is empty, and the flags turn off archive, zone, start/end date,
 * hierarchy, grouping and asset-class filtering. Statement date correction and financial year are
 * turned on, matching a generator that derives its period from a statement date. CreateGenerator
 * builds a new TaxationReportGenerator on each call.
 */
using System;
using System.Collections.Generic;
using Cysalix.Data.Database;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Services;
using MyData.Core.CoreReporting.Generators;
using MyData.Resource;

namespace MyData.Core.CoreReporting.Generators
{
	public class TaxationReportHandler : IGenericReportHandler
	{
		string _title;
		public string Title
		{
			get
			{
				// Setting the title to null or an empty string brings back the default title.
				if (!string.IsNullOrEmpty(_title))
				{
					return _title;
				}
				return "Depreciation Report";
			}			
			set
			{
				_title = value;
			}
		}

		public string Description
		{
			get
			{
				return "";
			}
		}

		public bool HasArchiveFiltering
		{
			get
			{
				return false;
			}
		}

		public bool HasZoneFiltering
		{
			get
			{
				return false;
			}
		}

		public bool HasStartDateFiltering
		{
			get
			{
				return false;
			}
		}

		public bool HasEndDateFiltering
		{
			get
			{
				return false;
			}
		}

		public bool HasHierarchyFiltering
		{
			get
			{
				return false;
			}
		}

		public DateTime? DefaultStartDate
		{
			get
			{
				return null;
			}
		}

		public DateTime? DefaultEndDate
		{
			get
			{
				return null;
			}
		}

        public bool HasGrouping
        {
            get { return false; }
        }

		public bool HasStatementDateCorrection
		{
			get
			{
				return true;
			}
		}

        public bool HasFinancialYear
        {
            get
            {
                return true;
            }
        }

		public bool IsDateFilterEnabled
		{
			get
			{
                return false;
			}
		}

		public bool IsDateFilteredOnlyCFY
		{
			get
			{
				return false;
			}
		}

        public bool IsReportValuationComponentDependent
        {
            get { return false; }
        }

		public bool HasAssetClasssGrouping
		{
			get
			{
				return false;
			}
		}
	
		/// <summary>
		/// Passes the categories, database, message and variable manager services to the new
		/// generator; the variable manager may be null.
		/// </summary>
		public IAssetReportGenerator CreateGenerator(IEnumerable<IAssetCategoryMetadata> assetCategories, 
            IXmlResourceService xmlResourceService, IDatabaseService IDatabaseService, 
            IMessageService messageService, IVariableManagerService variableManagerService)
		{
			return new TaxationReportGenerator(
			assetCategories, IDatabaseService, messageService, variableManagerService);
		}
	}
}
