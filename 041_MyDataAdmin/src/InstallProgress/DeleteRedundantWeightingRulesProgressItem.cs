/*
 * Removes redundant weighting rules. DeleteRules reloads the weighting manager and collects the
 * identifiers of all asset categories. It takes the "Risks" list metadata of the first category as
 * the source risk table and passes it, with those identifiers, to
 * IWeightingManager.DeleteRedundantRules. Any exception is logged, marks the item Failed and makes
 * the Action return false.
 */
using System;
using System.Data.Common;
using System.Linq;
using Cysalix.Controls.ProgressControl.Multiple;
using Cysalix.Controls.ProgressControl.Multiple.DomainModels;
using Cysalix.Controls.ProgressControl.Multiple.Interfaces;
using log4net;
using MyData.Components.AssetRegister.Data;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Services;
using MyData.Components.Weighting;
using MyData.Metadata;

namespace MyData.Admin.InstallProgress
{
    public class DeleteRedundantWeightingRulesProgressItem : IProgressActionItem
    {
        private readonly IWeightingManager _weightingManager;
        private readonly IAssetRegisterService _assetRegisterService;
        private static readonly ILog Logger = LogManager.GetLogger(typeof(DeleteRedundantWeightingRulesProgressItem));

        public DeleteRedundantWeightingRulesProgressItem(
            IWeightingManager weightingManager,
            IAssetRegisterService assetRegisterService)
        {
            _weightingManager = weightingManager;
            _assetRegisterService = assetRegisterService;
            DomainModel = new MultipleProgressDomainModel("Deleting redundant Weighting Rules");
            Action = DeleteRules;
        }

        private bool DeleteRules()
        {
            DomainModel.Status = ItemStatus.InProgress;
            DomainModel.Style = ProgressStyle.Marquee;
            DomainModel.Message = "Deleting";
            try
            {

                // Reload runs before the category lookup on every call.
                _weightingManager.Reload(null);
                var assetCategories = _assetRegisterService.GetAllAssetCategories().ToList();
                // A deferred query over the fetched list; it is enumerated only inside
                // DeleteRedundantRules.
                var categoryIdentifiers = assetCategories.Select(assetCategory => assetCategory.Identifier);

                var firstAssetCategory = assetCategories.FirstOrDefault();
                // With no categories nothing is deleted and the item still ends with Success.
                if (firstAssetCategory != null)
                {
                    // Only the first category's "Risks" metadata is read, and it serves as the
                    // source table for all category identifiers.
                    IDataMetadata sourceRiskTable =
                        firstAssetCategory.GetMDListMetadata("Risks").DataMetadata;
                    _weightingManager.DeleteRedundantRules(sourceRiskTable, categoryIdentifiers);
                }
            }
            catch (Exception e)
            {
                // The full exception goes to the log, while the progress item shows only its
                // message.
                Logger.Error("Deletion of redundant weighting rules failed.", e);
                DomainModel.Message = string.Format("Error occurred: {0}", e.Message);
                DomainModel.Status = ItemStatus.Failed;
                DomainModel.Style = ProgressStyle.Marquee;
                return false;
            }
            DomainModel.Message = string.Format("Deletion successful");
            DomainModel.Status = ItemStatus.Success;
            DomainModel.Style = ProgressStyle.Marquee;
            return true;
        }

        #region IProgressActionItem Implementation

        public Func<bool> Action { get; set; }
        public MultipleProgressDomainModel DomainModel { get; set; }

        #endregion
    }
}
