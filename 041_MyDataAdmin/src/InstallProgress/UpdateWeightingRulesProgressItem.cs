/*
 * Reloads the weighting rules and writes them to the database for every asset category, then once
 * more for the risk list metadata. Progress is shown through DomainModel. An exception marks the
 * item Failed and makes the action return false; otherwise it ends as Success and returns true.
 */
using System;
using System.Linq;
using Cysalix.Controls.ProgressControl.Multiple;
using Cysalix.Controls.ProgressControl.Multiple.DomainModels;
using Cysalix.Controls.ProgressControl.Multiple.Interfaces;
using log4net;
using MyData.Components.Services;
using MyData.Components.Weighting;

namespace MyData.Admin.InstallProgress
{
    public class UpdateWeightingRulesProgressItem : IProgressActionItem
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(UpdateWeightingRulesProgressItem));

        private readonly IWeightingManager _weightingManager;
        private readonly IAssetRegisterService _assetRegisterService;

        public UpdateWeightingRulesProgressItem(IWeightingManager weightingManager, IAssetRegisterService assetRegisterService)
        {
            _weightingManager = weightingManager;
            _assetRegisterService = assetRegisterService;
            DomainModel = new MultipleProgressDomainModel("Updating Weighting Rules");
            Action = UpdateRules;
        }

        /// <summary>
        /// The rules are reloaded before any database update, and the risk rules are written only
        /// after all category rules.
        /// </summary>
        private bool UpdateRules()
        {
            DomainModel.Status = ItemStatus.InProgress;
            DomainModel.Style = ProgressStyle.Marquee;
            DomainModel.Message = "Updating";
            try
            {
                _weightingManager.Reload(null);

                foreach (var assetCategoryDomainMetaData in _assetRegisterService.GetAllAssetCategories())
                {
                    // Update the database with the new weighting values.
                    // eg: gets Pavement from database and updates database with new weightings
                    _weightingManager.UpdateDbRules(assetCategoryDomainMetaData.DataMetadata);
                }
                // add Risk rules
                var SomeAsset = _assetRegisterService.GetAllAssetCategories().FirstOrDefault();
                // GetAllAssetCategories is called a second time here, and the risk metadata is
                // read from whichever category comes first. With no categories, both the loop and
                // this step do nothing, yet the item reports success.
                if (SomeAsset != null)
                {
                    var riskDomainMetaData = SomeAsset.GetMDListMetadata("Risks").DataMetadata;
                    _weightingManager.UpdateDbRules(riskDomainMetaData);
                }
            }
            catch (Exception e)
            {
                // Updates written before the exception remain in place, and the message shows only
                // the exception's own text.
                logger.Error("Update weighting rules failed.", e);
                DomainModel.Message = string.Format("Error occurred: {0}", e.Message);
                DomainModel.Status = ItemStatus.Failed;
                DomainModel.Style = ProgressStyle.ProgressBar;
                return false;
            }
            DomainModel.Message = string.Format("Updated successfully");
            DomainModel.Status = ItemStatus.Success;
            DomainModel.Style = ProgressStyle.ProgressBar;
            return true;
        }

        public Func<bool> Action { get; set; }
        public MultipleProgressDomainModel DomainModel { get; set; }
    }
}
