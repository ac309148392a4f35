/*
 * Checks a disposed asset's disposal date against today, the current financial year and, when one
 * is set, the asset's valuation date range. Each failed check adds its own result, so one call can
 * report several problems at once.
 */
using System;
using System.Data.Common;
using log4net;
using MyData.Components.AssetDisposal;
using MyData.Components.AssetDisposal.Data;
using Cysalix.Common.Util;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using MyData.Components.ValuationPeriod;

namespace MyData.Components.Validation.Dispose
{
    public class DisposeAssetDateValidator : IDisposeAssetValidator
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(AssetDisposalManager));

        public ValidationResults Validate(DisposedAssetWrapper disposedAsset, DbConnection connection = null)
        {
            var results = new ValidationResults();
            
            #region Asset is disposed in future
            // Both dates pass through ToStartofDay, so the disposal date and now are normalised
            // the same way before being compared.
            if (disposedAsset.DisposalDate.ToStartofDay() > DateTime.Now.ToStartofDay())
            {
                var logMessage = String.Format(
                    "DisposeAssets(): Asset '{0}' in asset category '{1}' with disposal date '{2}' should not be later than today's date.",
                    disposedAsset.ParentUniqueId, disposedAsset.ParentName, disposedAsset.DisposalDate);
                logger.Warn(logMessage);

                results.AddResult(new ValidationResult(logMessage, "", "", "", null));
            }
            #endregion

            #region Asset is disposed outside financial year
            // Runs whatever the future-date check found, so a date can fail both checks and give
            // two messages.
            if (!FinancialYearHelper.Instance.WithInFinancialYear(disposedAsset.DisposalDate))
            {
                var logMessage =
                String.Format(
                    "DisposeAssets(): Asset '{0}' in asset category '{1}' with disposal date '{2}' is not within the current {3} financial year.",
                    disposedAsset.ParentUniqueId, disposedAsset.ParentName, disposedAsset.DisposalDate, FinancialYearHelper.Instance.CurrentFinancialYear);
                logger.Warn(logMessage);
                

                results.AddResult(new ValidationResult(logMessage,"", "", "", null));
            }
            #endregion

            // A MinDate or MaxDate left at DateTime.MinValue means no range is known, and the
            // range check is skipped with the earlier results kept.
            if (disposedAsset.MinDate == DateTime.MinValue || disposedAsset.MaxDate == DateTime.MinValue)
                return results;

            #region Asset is disposed outside the valuation period
            // An inclusive end and an exclusive start are passed to IsBetween to choose how
            // each end of the range is treated.
            if (!disposedAsset.DisposalDate.IsBetween(disposedAsset.MinDate, disposedAsset.MaxDate,
                false, true))
            {
                var message = string.Format("Disposal date must be between '{0}' and '{1}'.",
                    disposedAsset.MinDate.ToShortDateString(), disposedAsset.MaxDate.ToShortDateString());

                // When both ends fall on the same calendar day, the between-two-dates message is
                // replaced with a single upper-bound message.
                if (disposedAsset.MaxDate.Date ==disposedAsset.MinDate.Date)
                {
                    //Patch fix for date range
                    message = string.Format("Disposal date must be less than or equal '{0}' ",
                        disposedAsset.MaxDate.ToShortDateString());
                }
                // Unlike the earlier results, this one names the validator as its target and
                // DisposalDate as its key, so callers can tie it to that field.
                results.AddResult(new ValidationResult(message, this, "DisposalDate", string.Empty, null));
            }
            #endregion
            return results;
        }

    }
}
