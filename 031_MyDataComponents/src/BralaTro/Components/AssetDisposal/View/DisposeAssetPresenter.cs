/*
 * Builds the binding object for a dispose-asset view from one asset row and its category metadata.
 * The DataContext property creates it on first read and reuses it afterwards. Creating it gets the
 * current user from the access-control component and works out an allowed disposal-date window
 * from the current financial year and the asset's valuation dates. It then wraps a new
 * DisposedAsset together with those bounds.
 */
using System;
using System.Data;
using System.Linq;
using Cysalix.Common.Util;
using MyData.Components.AssetRegister;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Security;
using MyData.Components.ValuationPeriod;
using MyData.Util;

namespace MyData.Components.AssetDisposal.View
{
    internal class DisposeAssetPresenter
    {
        private readonly IAssetCategoryMetadata _metadata;
        private readonly DataRow _assetRow;

        private DisposedAssetBindingObject _dataContext;

        public DisposeAssetPresenter(IAssetCategoryMetadata metadata, DataRow assetRow)
        {
            _metadata = metadata;
            _assetRow = assetRow;
        }

        public DisposedAssetBindingObject DataContext
        {
            // The first result is cached, so the date window and the DisposalDate are fixed at
            // first access.
            get { return _dataContext ?? (_dataContext = CreateDataContext()); }
        }

        #region Private Helpers

        /// <summary>
        /// Get previous C2.
        /// Allow user to dispose back to C2, but not before.
        /// </summary>
        private DateTime GetEarliestAllowDisposalDate()
        {
            DateTime earliestDate = FinancialYearHelper.Instance.CurrentEndDate;
            DateTime nullDate = DateTime.MinValue;
            DateTime tempDate = FinancialYearHelper.Instance.CurrentEndDate;
            // Set only when there is at least one non-empty valuation output and the latest
            // valuation date falls within the current year, with both ends included.
            bool allowDisposedBetweenC1AndC2 = false;

            var latestValuationDate = AssetCategoryMetadata.GetLatestValDateFromValuedComponents(
                _assetRow, _metadata);

            // The test inside never uses valuationOutput, so the loop only checks whether any
            // non-empty output exists; earliestDate ends as the smaller of the year end and
            // latestValuationDate.
            foreach (var valuationOutput in _metadata.ValuationOutputs.Where(valuationOutput => !_metadata.IsEmptyValuationComponent(_assetRow, valuationOutput)))
            {
                if (latestValuationDate.IsBetween(FinancialYearHelper.Instance.CurrentStartDate,
                                                FinancialYearHelper.Instance.CurrentEndDate, true, true))
                {
                    allowDisposedBetweenC1AndC2 = true;
                    if (latestValuationDate < earliestDate)
                    {
                        earliestDate = latestValuationDate;
                    }
                }
            }

            // Example: a latest valuation inside the current year returns that valuation date,
            // while one outside the year, or no valued output at all, returns the year start
            // below.
            tempDate = (earliestDate <= nullDate) ? nullDate : earliestDate;
            if (!allowDisposedBetweenC1AndC2)
            {
                //To allow dispose cost that does not have any C2s once disposal date is selected
                return FinancialYearHelper.Instance.CurrentStartDate;
            }
            return tempDate;
        }

        private DateTime getLatestAllowDisposalDate()
        {
            // The upper bound is always the current financial year end.
            return FinancialYearHelper.Instance.CurrentEndDate;
        }

        private DisposedAssetBindingObject CreateDataContext()
        {
            var user = GetCurrentUser();
            DateTime earliestAllowDisposalDate = this.GetEarliestAllowDisposalDate();
            DateTime latestAllowDisposalDate = this.getLatestAllowDisposalDate();
            // The metadata identifier becomes the parent name and the row's unique id becomes the
            // parent id, so both must pass DisposedAsset's checks or this throws
            // ArgumentException.
            var disposedAsset = new DisposedAsset(user.Username, _metadata.Identifier, _assetRow.GetUniqueID());

            return new DisposedAssetBindingObject(disposedAsset, _metadata, _assetRow, earliestAllowDisposalDate,
                latestAllowDisposalDate);
        }

        private static IUser GetCurrentUser()
        {
            var appToolKit = AppToolKit.GetInstance();
            var accessControl =
                appToolKit.GetComponent("MyData.Component.AccessControl") as AccessControlManager;

            // Null is returned when the named component is missing or is not an
            // AccessControlManager.
            if (accessControl == null)
            {
                return null;
            }

            return accessControl.CurrentUser;
        }

        #endregion
    }
}
