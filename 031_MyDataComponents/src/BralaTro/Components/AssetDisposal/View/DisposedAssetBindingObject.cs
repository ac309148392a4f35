/*
 * Wraps a DisposedAsset for data binding: the date, comments, buyer and sell value properties read
 * and write straight through to the wrapped object. It also checks the disposal date against
 * today, a min/max range fixed at construction, the revaluation adjustment phase, and the
 * valuation dates of the asset's components in the given row. The asset, category metadata and row
 * must be non-null when constructed, and they stay the same for the object's lifetime.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Cysalix.Common.Util;
using Cysalix.Controls.Toolkit;
using MyData.Components.AssetRegister;
using MyData.Components.AssetRegister.Data.Metadata;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

namespace MyData.Components.AssetDisposal.View
{
    [HasSelfValidation]
    public class DisposedAssetBindingObject : BaseViewDataWrapper
    {
        private readonly DisposedAsset _disposedAsset;
        private readonly DateTime _minDate;
        private readonly DateTime _maxDate;
        private readonly IAssetCategoryMetadata _metadata;
        private readonly DataRow _currentAssetRow;
        public DisposedAssetBindingObject(DisposedAsset disposedAsset, IAssetCategoryMetadata metadata, DataRow assetRow, DateTime minDate, DateTime maxDate)
        {
            if (disposedAsset == null) {
                throw new ArgumentNullException("disposedAsset");
            }
            // A null asset throws ArgumentNullException, but null metadata or row throw plain
            // ArgumentException with a message.
            if (metadata == null) {
                throw new ArgumentException("Asset category meta data can not be null","metadata");
            }
            if (assetRow == null) {
                throw new ArgumentException("Current asset row can not be null", "assetRow");
            }
            _disposedAsset = disposedAsset;
            _metadata = metadata;
            _currentAssetRow = assetRow;
            _minDate = minDate;
            _maxDate = maxDate;
        }

        public DisposedAsset DisposedAsset {
            get { return _disposedAsset; }
        }

        public String UserName {
            get { return _disposedAsset.Username; }
        }

        public DateTime DisposalDate {
            get { return _disposedAsset.DisposalDate; }
            set { _disposedAsset.DisposalDate = value; }
        }

        /// <summary>
        /// Under the "Comments" ruleset the text needs at least one character, with no upper limit;
        /// the check runs only when that ruleset is validated.
        /// </summary>
        [StringLengthValidator(1, RangeBoundaryType.Inclusive, 0, RangeBoundaryType.Ignore, MessageTemplate = "Can not be empty", Ruleset = "Comments")]
        public String Comments
        {
            get { return _disposedAsset.Comments; }
            set { _disposedAsset.Comments = value; }
        }

        public String Buyer {
            get { return _disposedAsset.Buyer; }
            set { _disposedAsset.Buyer = value; }
        }

        
        public Double SellValue
        {
            get { return _disposedAsset.SellValue; }
            set { _disposedAsset.SellValue = value; }
        }

        /// <summary>
        /// Runs only under the "DisposalDate" ruleset. Each check adds its own result without
        /// returning early, so one bad date can produce several messages.
        /// </summary>
        [SelfValidation(Ruleset = "DisposalDate")]
        protected void ValidateDisposalDate(ValidationResults results)
        {
            const String message1 = "Disposal date should not be later than today's date";
            // Both sides are cut to the start of the day, so any time later today still passes.
            if (DisposalDate.ToStartofDay() > DateTime.Now.ToStartofDay()) {
                results.AddResult(new ValidationResult(message1, this, "DisposalDate", string.Empty,null));
            }
            var message2 = String.Format("Disposal date must be between '{0}' and '{1}'.", _minDate.ToShortDateString(), _maxDate.ToShortDateString());
            if (!DisposalDate.IsBetween(_minDate,_maxDate, false, true)) {
                results.AddResult(new ValidationResult(message2, this, "DisposalDate", string.Empty, null));
            }

            // During the revaluation adjustment phase, the date's day must also equal the current
            // financial year end date, on top of every other check.
            if (ValuationPeriod.FinancialYearHelper.Instance.IsInRevaluationAdjustmentPhase) {
                if (DisposalDate.Date != ValuationPeriod.FinancialYearHelper.Instance.CurrentEndDate.Date) {
                    var finalMessage = String.Format("Disposal date must be '{0}'.", ValuationPeriod.FinancialYearHelper.Instance.CurrentEndDate.ToShortDateString());
                    results.AddResult(new ValidationResult(finalMessage, this, "DisposalDate", string.Empty, null));
                }
            }
            //asset disposal date should be later than current asset layer valuation dates(replace date)
            var result = true;
            var valuationComponentDateDic = new Dictionary<string, DateTime>();
            // Worked out once and used as a floor for the date shown in the message, not for the
            // comparison itself.
            var latestWorkInProgressDate = AssetCategoryMetadata.GetLatestValDateFromValuedComponents(_currentAssetRow, _metadata);

            foreach (var comp in _metadata.ValuationOutputs) {
                // Components that are empty in this row are skipped. Every other component whose
                // valuation date is on or after the disposal date counts as a failure.
                if (_currentAssetRow != null && !_metadata.IsEmptyValuationComponent(_currentAssetRow, comp)) {
                    DateTime tempDate = _currentAssetRow.GetPropertyValue<DateTime>(comp.ValuationDate);
                    if (tempDate >= DisposalDate) {
                        result = false;
                        // Stores the later of the component date and the latest work-in-progress
                        // date. Dictionary.Add throws if two failing components share a
                        // description.
                        valuationComponentDateDic.Add(comp.Description, tempDate > latestWorkInProgressDate ? tempDate : latestWorkInProgressDate);
                    }
                }
            }

            if (!result) {
                // Picks the entry with the newest date. For example, failing components dated 1
                // Mar and 10 Mar with a latest work-in-progress date of 5 Mar are stored as 5 Mar
                // and 10 Mar, so 10 Mar is reported.
                var theNewestAssetChangesDate = valuationComponentDateDic.OrderByDescending(o => o.Value).ToList().Take(1);

                var finalMessage = String.Format("Asset Disposal date must be later than date: ({0}).", theNewestAssetChangesDate.FirstOrDefault().Value.ToShortDateString());
                results.AddResult(new ValidationResult(finalMessage, this, "DisposalDate", string.Empty, null));
            }
            
        }


    }
}
