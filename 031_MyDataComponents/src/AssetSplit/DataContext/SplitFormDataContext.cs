/*
 * Holds the state and validation for splitting one asset into several new assets. The constructor
 * looks up the original asset's row through the repository. It also hooks the list of new split
 * items, so that every list change recomputes each item's column errors for percentage totals and
 * ID conflicts. The effective date is checked against the financial year, the current time and the
 * valuation dates stored on that row. IsValid and Errors run the same checks in the same order:
 * the first returns a flag and the second collects the messages.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using Cysalix.Common.Util;
using Cysalix.Data.Database;
using DevExpress.XtraEditors.DXErrorProvider;
using MyData.Components.AssetRegister;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.ValuationPeriod;

namespace MyData.Components.AssetSplit.DataContext
{
    public class SplitFormDataContext : INotifyPropertyChanged
    {
        /// <summary>
        /// Items bound to the split list; its ListChanged event drives UpdateColumnValidataions.
        /// </summary>
        private readonly BindingList<AssetSplitItem> _newAssets;
        private readonly string _originalAssetId;
        private readonly string _assetCategoryLabel;
        /// <summary>
        /// IDs already in the database; a new item using one of them gets an AssetID column error.
        /// </summary>
        private readonly IEnumerable<string> _existingAssetIds;
        private readonly IAssetCategoryMetadata _assetCategoryMetadata;
        /// <summary>
        /// Row of the asset being split, fetched once in the constructor; it stays null when no
        /// repository is passed.
        /// </summary>
        private readonly DataRow _currentAssetRow;

        private DateTime _effectiveDate;

        public string AssetCategoryIdentifier
        {
            get { return _assetCategoryMetadata.Identifier; }
        }

        public SplitFormDataContext(IAssetCategoryMetadata assetCategoryMetadata, string originalAssetId, IEnumerable<string> existingAssetIds, AssetDatabaseRepository databaseRepository)
        {
            _newAssets = new BindingList<AssetSplitItem>();
            _assetCategoryMetadata = assetCategoryMetadata;
            _originalAssetId = originalAssetId;
            _assetCategoryLabel = assetCategoryMetadata.UIMetadata.DisplayName;
            _existingAssetIds = existingAssetIds;
            
            // Subscribed before any items exist, so each later add, remove or list change reruns
            // validation over all items.
            _newAssets.ListChanged += UpdateColumnValidataions;

            string wherePackage = string.Empty;

            var listIDs = new List<string>()
            {
                originalAssetId
            };

            // With one ID the seed is empty, so the first branch gives "(assetID = 'X')"; further
            // IDs would be appended as " OR (...)". Single quotes are doubled, so A'1 becomes
            // 'A''1', and a null ID becomes ''.
            wherePackage = listIDs.Aggregate(wherePackage, (current, assetItem) => string.IsNullOrEmpty(current)
                                                                                       ? string.Format("({0} = '{1}')",
                                                                                                       "assetID",
                                                                                                       (assetItem ?? string.Empty).Replace("'", "''"))
                                                                                       : string.Format(
                                                                                           "{0} OR ({1} = '{2}')",
                                                                                           current,
                                                                                           "assetID",
                                                                                           (assetItem ?? string.Empty).Replace("'", "''")));
            if (databaseRepository != null)
            {
                DataTable dataTable = databaseRepository.GetRows(new WherePackage(wherePackage));

                // Takes the first row of the result, so the query must return at least one row or
                // the indexing throws.
                _currentAssetRow = dataTable.Rows[0];
                // Flag stored in the fetched table's extended properties before the row is used by
                // the date validation.
                dataTable.ExtendedProperties["SuspendCalculations"] = true;
            }
        }

        public BindingList<AssetSplitItem> NewAssets
        {
            get { return _newAssets; }
        }

        /// <summary>
        /// Builds a new list on every read: the database IDs followed by the IDs of the current
        /// split items, with duplicates kept.
        /// </summary>
        public IEnumerable<string> RestrictedAssetIds
        {
            get
            {
                var restrictedIds = new List<string>(_existingAssetIds);
                restrictedIds.AddRange(NewAssets.Select(i=>i.AssetID));

                return restrictedIds;
            }
        }

        public DateTime EffectiveDate
        {
            get { return _effectiveDate; }
            set
            {
                // Equal values return early, so a no-op assignment raises no PropertyChanged.
                if (_effectiveDate == value)
                {
                    return;
                }

                _effectiveDate = value;
                FirePropertyChanged("EffectiveDate");
            }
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
        /// Duplicate IDs are ignored. Each new item starts at 100 percent, so after two adds the
        /// total is 200 and every item carries a percentage error until the values are edited.
        /// </summary>
        public void AddNewId(string assetId)
        {
            if (_newAssets.All(k => k.AssetID != assetId))
            {
                _newAssets.Add(new AssetSplitItem
                {
                    AssetID = assetId,
                    AssetSplitPercentage = 100.0
                });
            }
        }

        /// <summary>
        /// Removes only the first item with that ID and ignores absent IDs. The removal raises
        /// ListChanged, so the errors are recomputed.
        /// </summary>
        public void RemoveId(string assetId)
        {
            AssetSplitItem splitItem = _newAssets.FirstOrDefault(item => item.AssetID == assetId);
            if (splitItem != null)
            {
                _newAssets.Remove(splitItem);
            }
        }

        private void UpdateColumnValidataions(object sender, ListChangedEventArgs e)
        {
            // Computed once for the whole list: when the total is not 100, every item gets the
            // percentage error, not only the items that caused it.
            bool overSplitPercentage = hasValidPercentageColumn();


            foreach
                (AssetSplitItem asset in _newAssets)
            {
                var columnErrors = new List<ColumnValidataionError>();
                if (!overSplitPercentage)
                {
                    columnErrors.Add(new ColumnValidataionError
                    {
                        ColumnName = "AssetSplitPercentage",
                        ErrorMessage = "Total asset split percentage should be 100",
                    });
                }

                if (_existingAssetIds.Contains(asset.AssetID))
                {
                    columnErrors.Add(new ColumnValidataionError
                    {
                        ColumnName = "AssetID",
                        ErrorMessage = "AssetID already exist in database",
                    });
                }

                // The item matches itself once, so a count above one means another split item
                // shares its ID, and both items get the error.
                if (_newAssets.Count(c => c.AssetID == asset.AssetID) > 1)
                {
                    columnErrors.Add(new ColumnValidataionError
                    {
                        ColumnName = "AssetID",
                        ErrorMessage = "AssetID conflicting with new asset ID",
                    });
                }

                ((IColumnValidation)asset).ColumnErrors = columnErrors.ToArray();

            }
        }

        private bool hasValidPercentageColumn()
        {
            var sumOfPercentage = _newAssets.Sum(n => n.AssetSplitPercentage);

            // Rounding to five decimals absorbs floating-point drift: 33.333333 + 33.333333 +
            // 33.333334 sums to 100 and passes, while 50 + 49.99 fails. An empty list sums to 0
            // and fails.
            bool overSplitPercentage = Math.Round(sumOfPercentage, 5).Equals(100.0);
            return overSplitPercentage;
        }

        /// <summary>
        /// Returns the first failing rule's message or an empty string. The financial-year and
        /// future checks return before the row is consulted.
        /// </summary>
        internal string ValidateEffectiveDate()
        {
            if (!FinancialYearHelper.Instance.WithInFinancialYear(EffectiveDate))
            {
                return string.Format("Date must be with in the {0} financial year.", FinancialYearHelper.Instance.CurrentFinancialYear);
            }

            if (EffectiveDate > DateTime.Now)
            {
                return string.Format("Split effective date can not be in future.");
            }

            DataSetHelper.SetPropertyValue(_currentAssetRow, "allowEqual", "false");

            bool result = true;
            var assetDescriptorDateTimes = new Dictionary<string, DateTime>();

            // Latest valuation date across the valued components, used as a floor for each date
            // that is reported.
            DateTime lastRevalDate = AssetCategoryMetadata.GetLatestValDateFromValuedComponents(_currentAssetRow, _assetCategoryMetadata);

            // Any non-empty output whose valuation date is on or after the effective date fails
            // the check. Example: component dates on day 10 and day 20, latest valuation on day
            // 15, effective date on day 5. The entries become day 15 and day 20, and the message
            // reports day 20.
            foreach
                (ValuationComponentDescriptor descriptor in _assetCategoryMetadata.ValuationOutputs)
            {
                if (_currentAssetRow != null &&
                    !_assetCategoryMetadata.IsEmptyValuationComponent(_currentAssetRow, descriptor))
                {
                    DateTime assetDate =
                                DataSetHelper.GetPropertyValue<DateTime>(_currentAssetRow, descriptor.ValuationDate);
                    if (assetDate >= EffectiveDate)
                    {
                        result = false;
                        // Keyed by the descriptor description; the value is the later of the
                        // component date and lastRevalDate.
                        assetDescriptorDateTimes.Add(descriptor.Description, assetDate > lastRevalDate ? assetDate : lastRevalDate);
                    }
                }
            }

            if (!result)
            {

                // Sorting descending and taking one gives the latest offending date, so the
                // message names the date that the split must come after.
                var taken = (assetDescriptorDateTimes.OrderByDescending(o => o.Value).ToList()).Take(1);
                return
                    string.Format(
                        "Split effective date must be later than date : ({0})", taken.FirstOrDefault().Value.ToShortDateString());

            }

            return String.Empty;
        }


        /// <summary>
        /// Only counts the items; ID and percentage problems are reported through item errors and
        /// the percentage check.
        /// </summary>
        internal string ValidateNewAssetKeys()
        {
            if (NewAssets.Count() < 2)
            {
                return "Asset must be split into at least 2 new assets.";
            }

            return string.Empty;
        }

        public bool IsValid
        {
            get
            {
                // The checks short-circuit in the same order that Errors uses, so a failing key
                // count skips the date check.
                if (ValidateNewAssetKeys() != String.Empty || ValidateEffectiveDate() != String.Empty)
                {
                    return false;
                }

                if (!hasValidPercentageColumn())
                {
                    return false;
                }

                if (_newAssets.Any(c => !c.IsValid))
                {
                    return false;
                }
                
                return true;
            }
        }

        public string[] Errors
        {
            get
            {
                var errors = new List<string>();

                var error = ValidateNewAssetKeys();
                if (error != string.Empty)
                {
                    errors.Add(error);
                }

                error = ValidateEffectiveDate();
                if (error != string.Empty)
                {
                    errors.Add(error);
                }

                if (!hasValidPercentageColumn())
                {
                    errors.Add("Total asset split percentage should be 100");
                }

                // Only the first invalid item's first message is added, even when several items
                // are invalid.
                if (_newAssets.Any(c => !c.IsValid))
                {
                    error = _newAssets.FirstOrDefault(c => !c.IsValid).ErrorMessages.First();
                    errors.Add(error);
                }

                return errors.ToArray();
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void FirePropertyChanged(string property)
        {
            // Returns quietly when nothing is subscribed.
            if (PropertyChanged == null)
            {
                return;
            }

            PropertyChanged(this, new PropertyChangedEventArgs(property));
        }
    }
}
