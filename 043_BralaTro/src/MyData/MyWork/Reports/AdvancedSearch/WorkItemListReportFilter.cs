/*
 * Holds the choices for a work item list report: asset categories picked in a checked list
 * control, an optional start and end date, and a set of zones. Categories are set only by reading
 * the control, while dates and zones have plain setters. All fields stay null until they are
 * assigned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MyData.Core.CoreReporting.Data;
using MyData.Components.AssetRegister.Data.Metadata;
using DevExpress.XtraEditors;

namespace MyData.MyWork.Reports.AdvancedSearch
{
    public class WorkItemListReportFilter : IWorkManagementReportFilter, IReportFilter
    {
        /// <summary>
        /// Null until SetSelectAssetCateogryFilter has run at least once.
        /// </summary>
        private IAssetCategoryMetadata[] selectedAssetCategories;
        private DateTime? endDate;
        private DateTime? startDate;
        private string[] selectedZone;


        public void SetSelectAssetCateogryFilter(CheckedListBoxControl checkedList)
        {
            List<IAssetCategoryMetadata> assetCategories = new List<IAssetCategoryMetadata>();

            // Walks only the checked rows and fetches each row's value by index.
            foreach (int ndx in checkedList.CheckedIndices)
            {
                // The "as" cast turns values that are not asset category metadata into null, so
                // those rows are skipped instead of throwing.
                IAssetCategoryMetadata category = checkedList.GetItemValue(ndx) as IAssetCategoryMetadata;
                if (category != null)
                {
                    assetCategories.Add(category);
                }
            }
            // Replaces any earlier selection; with nothing checked the result is an empty array,
            // not null.
            selectedAssetCategories = assetCategories.ToArray();
        }

        public int[] SelectedWorkDocumentID
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }

        public IAssetCategoryMetadata[] SelectedAssetCategories
        {
            get { return selectedAssetCategories; }
        }

        public DateTime? SelectedArchiveDate
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }

        /// <summary>
        /// Null until assigned; the setter stores the value without comparing it to the start date.
        /// </summary>
        public DateTime? SelectedEndDate
        {
            get
            {
                return endDate;
            }
            set
            {
                endDate = value;
            }
        }

        public DateTime? SelectedStartDate
        {
            get
            {
                return startDate;
            }
            set
            {
                startDate = value;
            }
        }

        /// <summary>
        /// The array reference is stored as given, so changes the caller makes to that array later
        /// will show through this property.
        /// </summary>
        public string[] SelectedZone
        {
            get
            {
                return selectedZone;
            }
            set
            {
                selectedZone = value;
            }
        }

        public string SelectedHierarchy
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }

        public string[] SelectedFinancialClasses
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }

        public string[] SelectedFAClasses
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }

    }
}
