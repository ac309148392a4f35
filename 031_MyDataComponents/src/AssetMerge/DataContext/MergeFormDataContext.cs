/*
 * Backs an asset-merge form: it holds the original asset, the list of assets chosen to merge into
 * it and the merge effective date, and it checks that input before the merge. The constructor
 * fetches the original asset's database rows, which ValidateEffectiveDate later compares with the
 * effective date. RestrictedIds feeds AcceptableAssets, so the view of candidate assets follows
 * every change that AddNewId and RemoveId make to NewAssetKeys. Setting EffectiveDate raises
 * PropertyChanged only when the value actually changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using Cysalix.Common.Util;
using Cysalix.Data.Database;
using MyData.Components.AssetMerge.Views.AssetSelector;
using MyData.Components.AssetRegister;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.ValuationPeriod;

namespace MyData.Components.AssetMerge.DataContext
{
    public class MergeFormDataContext : INotifyPropertyChanged
    {
        private readonly string _originalAssetId;
        private readonly int _originalUniqueId;
        private readonly string _assetCategoryLabel;
        private readonly DataTable _assetData;
        private readonly IAssetCategoryMetadata _categoryMetadata;
        /// <summary>
        /// The form binds to this list, and it holds no duplicates because AddNewId checks AssetKey
        /// value equality before adding.
        /// </summary>
        private readonly BindingList<AssetSelectorDataContext.AssetKey> _newAssetKeys =
            new BindingList<AssetSelectorDataContext.AssetKey>();
        /// <summary>
        /// This starts as an empty table, so it is never null even when the constructor has no
        /// repository.
        /// </summary>
        private DataTable datatable = new DataTable();
        internal MergeFormDataContext(string originalAssetId, int originalUniqueId, IAssetCategoryMetadata categoryMetaData, DataTable assetData,
            AssetDatabaseRepository databaseRepository)
        {
            _originalAssetId = originalAssetId;
            _originalUniqueId = originalUniqueId;
            _categoryMetadata = categoryMetaData;
            _assetCategoryLabel = categoryMetaData.UIMetadata.DisplayName;
            _assetData = assetData;

            string whereString = string.Empty;
            // where string for database query
            var ids = new List<string> { originalAssetId };
            // The list has a single id, so the fold yields one clause. For an id AB'1 the quote is
            // doubled and the result is (assetID = 'AB''1'), which keeps the quote from ending the
            // SQL literal early. Further ids would be joined with OR.
            whereString = ids.Aggregate(whereString, (current, assetItem) =>
            {
                var escapedItem = (assetItem ?? string.Empty).Replace("'", "''");
                return string.IsNullOrEmpty(current) ? string.Format("({0} = '{1}')", "assetID", escapedItem) : string.Format("{0} OR ({1} = '{2}')", current, "assetID", escapedItem);
            });

            // With no repository the table stays empty, so ValidateEffectiveDate finds no rows to
            // check.
            if(databaseRepository != null) {
                datatable = databaseRepository.GetRows(new WherePackage(whereString), null);
                // The flag is set in the table's ExtendedProperties after the rows are loaded.
                datatable.ExtendedProperties["SuspendCalculations"] = true;
            }
        }

        public BindingList<AssetSelectorDataContext.AssetKey> NewAssetKeys
        {
            get { return _newAssetKeys; }
        }

        public DateTime EffectiveDate
        {
            get { return _effectiveDate; }
            set
            {
                // An equal value returns here, so bindings are not notified again when the date is
                // set to the date it already holds.
                if (_effectiveDate == value)
                    return;

                _effectiveDate = value;
                OnEffectiveDateChanged();
            }
        }

        private void OnEffectiveDateChanged()
        {
            FirePropertyChanged("EffectiveDate");
        }

        public string OriginalAssetId
        {
            get { return _originalAssetId; }
        }

        public string AssetCategoryLabel
        {
            get { return _assetCategoryLabel; }
        }

        /// <summary>
        /// Each read builds a new view over the shared asset table. BeginInit defers applying the
        /// Table, RowFilter and Sort until EndInit, so the view builds its rows once, and they come
        /// out ordered by uniqueID.
        /// </summary>
        public DataView AcceptableAssets
        {
            get
            {
                var view = new DataView();
                view.BeginInit();
                view.Table = _assetData;
                view.RowFilter = QueryGenerateHelper.WhereIn("uniqueID",
                    RestrictedIds, false, true);
                view.Sort = "uniqueID ASC";
                view.EndInit();
                return view;
            }
        }

        public IEnumerable<int> RestrictedIds
        {
            get
            {
                // The original asset comes first and is always present. For example, original 7
                // with added keys 12 and 15 gives [7, 12, 15].
                var ids = new List<int> { _originalUniqueId };
                ids.AddRange(NewAssetKeys.Select(newAssetId => newAssetId.UniqueId));
                return ids;
            }
        }

        private DateTime _effectiveDate;

        #region INPC Stuff

        public event PropertyChangedEventHandler PropertyChanged;

        protected void FirePropertyChanged(string property)
        {
            if (PropertyChanged == null) return;

            PropertyChanged(this, new PropertyChangedEventArgs(property));
        }
        #endregion

        #region

        public void AddNewId(IEnumerable<AssetSelectorDataContext.AssetKey> assetIds)
        {
            foreach(var assetId in assetIds){
                // Contains relies on AssetKey.Equals, so a new instance with the same uniqueId and
                // assetId counts as already present and is skipped.
                if (_newAssetKeys.Contains(assetId)) { continue; }
                _newAssetKeys.Add(assetId);
            }
        }

        public void RemoveId(AssetSelectorDataContext.AssetKey assetId)
        {
            if (_newAssetKeys.Contains(assetId)) {
                _newAssetKeys.Remove(assetId);
            }
        }
        #endregion

        internal string ValidateEffectiveDate()
        {
            // Checks run in order and stop at the first failure: financial year, then a future
            // date, then the valuation dates stored on the rows.
            if (!FinancialYearHelper.Instance.WithInFinancialYear(EffectiveDate)) {
                return string.Format("Date must be within the {0} financial year.",
                    FinancialYearHelper.Instance.CurrentFinancialYear);
            }

            if (EffectiveDate > DateTime.Now)
            {
                return string.Format("Merge effective date can not be in future.");
            }
            var retVal = true;
            var latestvalnDates = new List<DateTime>();

            foreach (DataRow row in datatable.Rows) {
                DataSetHelper.SetPropertyValue(row, "allowEqual", "false");
                var valDates = new Dictionary<string, DateTime>();
                var latest = AssetCategoryMetadata.GetLatestValDateFromValuedComponents(row, _categoryMetadata);
                foreach (var effectiveDatesEntry in _categoryMetadata.ValuationOutputs)
                {
                    if (row == null) {continue;}
                    if (_categoryMetadata.IsEmptyValuationComponent(row, effectiveDatesEntry)) { continue; }
                    var valDate = DataSetHelper.GetPropertyValue<DateTime>(row, effectiveDatesEntry.ValuationDate);
                    // The comparison is inclusive, so a valuation dated on the effective date
                    // itself also fails. In that case the recorded date is the later of this
                    // component's date and the row's latest valued-component date.
                    if (valDate >= EffectiveDate) {
                        retVal = false;
                        valDates.Add(effectiveDatesEntry.Description, latest < valDate ? valDate: latest);
                    }
                }
                if(!retVal)
                {
                    // Only the most recent of the row's recorded dates is kept.
                    latestvalnDates.Add(valDates
                                 .OrderByDescending(o => o.Value)
                                 .ToList()
                                 .Take(1).FirstOrDefault().Value
                        );
                }
            }
            if (!retVal) {
                // The list is sorted in descending order, so the message reports the newest
                // valuation date. The format puts a line break before the date.
                latestvalnDates.Sort((x, y) => y.CompareTo(x));
                return string.Format("Merge effective date must be later than valuation date specified for: {1}{0}", latestvalnDates.FirstOrDefault().ToShortDateString(), Environment.NewLine);
            }
            // An empty string means the date passed. ValidateNewAssetKeys uses the same
            // convention.
            return string.Empty;
        }

        internal string ValidateNewAssetKeys()
        {
            if (NewAssetKeys.Count < 1) {
                return "Asset must be merged with at least 1 other asset.";
            }
            return string.Empty;
        }
    }
}
