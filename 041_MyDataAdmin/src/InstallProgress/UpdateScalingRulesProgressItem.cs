/*
 * Refreshes the scaling rules and then copies the risk scaling onto each asset category, reporting
 * progress through DomainModel. The Action lambda wraps UpdateRules, so any exception marks the
 * item Failed and returns false, while a normal finish marks it Success and returns true.
 */
using System;
using System.Linq;
using Cysalix.Controls.ProgressControl.Multiple;
using Cysalix.Controls.ProgressControl.Multiple.DomainModels;
using Cysalix.Controls.ProgressControl.Multiple.Interfaces;
using log4net;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Scaling.Data;
using MyData.Components.Services;

namespace MyData.Admin.InstallProgress
{
    public class UpdateScalingRulesProgressItem : IProgressActionItem
    {

        public UpdateScalingRulesProgressItem(ScalingRulesManager scalingRulesManager, IAssetRegisterService assetRegisterService)
        {
            ScalingRulesManager = scalingRulesManager;
            AssetRegisterService = assetRegisterService;
            DomainModel = new MultipleProgressDomainModel("Updating Scaling Rules");
            Logger = LogManager.GetLogger(typeof(UpdateScalingRulesProgressItem));
            // The body runs only when Action is invoked, not during construction, and it reads the
            // ScalingRulesManager, AssetRegisterService and Logger values assigned above.
            Action = () =>
            {
                DomainModel.Status = ItemStatus.InProgress;
                DomainModel.Style = ProgressStyle.Marquee;
                DomainModel.Message = "Updating";
                try
                {
                    UpdateRules();
                }
                catch (Exception e)
                {
                    Logger.Error("Update scaling rules failed.", e);
                    DomainModel.Message = string.Format("Error occurred: {0}", e.Message);
                    DomainModel.Status = ItemStatus.Failed;
                    DomainModel.Style = ProgressStyle.ProgressBar;
                    return false;
                }
                DomainModel.Message = string.Format("Updated successfully");
                DomainModel.Status = ItemStatus.Success;
                DomainModel.Style = ProgressStyle.ProgressBar;
                return true;
            };
        }


        public Func<bool> Action { get; set; }
        public MultipleProgressDomainModel DomainModel { get; set; }
        private ScalingRulesManager ScalingRulesManager { get; set; }

        private IAssetRegisterService AssetRegisterService { get; set; }

        private ILog Logger { get; set; }

        private void UpdateRules()
        {
            ScalingRulesManager.RefreshRules();
            // ToList enumerates the categories once, so the first-element check and the copy loop
            // see the same set.
            var assetCategoryDomainMetaData = AssetRegisterService.GetAllAssetCategories().ToList();
            var assetCategoryMetadata = assetCategoryDomainMetaData.FirstOrDefault();
            // With no categories the method returns quietly, and the item is still reported as a
            // success.
            if (assetCategoryMetadata == null) return;
            // The risk metadata comes from the first category only and is reused for every
            // category; the target name adds "Form" to its identifier, so an identifier "X" gives
            // "XForm".
            var riskMetaData = assetCategoryMetadata.GetMDListMetadata("Risks");
            assetCategoryDomainMetaData
                .ForEach(assetCategoryMetadata1 => ScalingRulesManager.CopyScalings(assetCategoryMetadata1.Identifier, riskMetaData, riskMetaData.Identifier + "Form"));
        }
    }
}
