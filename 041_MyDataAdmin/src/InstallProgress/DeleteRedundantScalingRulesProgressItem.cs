/*
 * Removes a fixed set of scaling-rule collections from every asset category. The Action lambda
 * built in the constructor marks DomainModel as in progress, calls DeleteRules and maps the
 * outcome to Success or Failed, logging any exception. DeleteRules refreshes ScalingRulesManager
 * and loads all asset categories. If there is at least one, it passes each category, with the same
 * list of collection names, to ScalingRulesManager.DeleteRules.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cysalix.Controls.ProgressControl.Multiple;
using Cysalix.Controls.ProgressControl.Multiple.DomainModels;
using Cysalix.Controls.ProgressControl.Multiple.Interfaces;
using log4net;
using MyData.Components.AssetRegister.Data;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Scaling.Data;
using MyData.Components.Services;
using MyData.Components.Services.SSASReporting;

namespace MyData.Admin.InstallProgress
{
    public class DeleteRedundantScalingRulesProgressItem : IProgressActionItem
    {
        /// <summary>
        /// The dependencies are stored in private properties that DeleteRules reads later; the
        /// logger is created per instance, not as a static field.
        /// </summary>
        public DeleteRedundantScalingRulesProgressItem(ScalingRulesManager scalingRulesManager, IAssetRegisterService assetRegisterService)
        {
            ScalingRulesManager = scalingRulesManager;
            AssetRegisterService = assetRegisterService;
            DomainModel = new MultipleProgressDomainModel("Deleting redundant Scaling Rules");
            Logger = LogManager.GetLogger(typeof (DeleteRedundantScalingRulesProgressItem));
            // Returns false on any exception and true otherwise, so callers can use the return
            // value as well as DomainModel.Status.
            Action = () =>
                         {
                             DomainModel.Status = ItemStatus.InProgress;
                             DomainModel.Style = ProgressStyle.Marquee;
                             DomainModel.Message = "Deleting";
                             try
                             {
                                 DeleteRules();
                             }
                             catch (Exception e)
                             {
                                 // The full exception goes to the log, while the progress item
                                 // shows only its message.
                                 Logger.Error("Deletion of redundant Scaling Rules failed.", e);
                                 DomainModel.Message = string.Format("Error occurred: {0}", e.Message);
                                 DomainModel.Status = ItemStatus.Failed;
                                 DomainModel.Style = ProgressStyle.Marquee;
                                 return false;
                             }
                             DomainModel.Message = string.Format("Deletion successful");
                             DomainModel.Status = ItemStatus.Success;
                             DomainModel.Style = ProgressStyle.Marquee;
                             return true;
                         };
        }

        #region IProgressActionItem Implementation

        public Func<bool> Action { get; set; }
        public MultipleProgressDomainModel DomainModel { get; set; }

        #endregion

        private ScalingRulesManager ScalingRulesManager { get; set; }
        private IAssetRegisterService AssetRegisterService { get; set; }
        private ILog Logger { get; set; }

        /// <summary>
        /// Stops at the first exception: a failed deletion in one category leaves later categories
        /// untouched and propagates up to the Action lambda.
        /// </summary>
        private void DeleteRules()
        {
            // Runs on every call, before the category lookup, including when no asset categories
            // exist.
            ScalingRulesManager.RefreshRules();
            // ToList fetches the categories once, so the emptiness check and the ForEach loop work
            // on the same list.
            var assetCategories = AssetRegisterService.GetAllAssetCategories().ToList();
            // Used only to detect an empty category list; with no categories nothing is deleted
            // and the item still reports success.
            var assetCategory = assetCategories.FirstOrDefault();
            if (assetCategory == null)
            {
                return;
            }
            // Seventeen collection names, passed unchanged to the delete call for every category.
            var collectionNamesToBeRemoved = new List<string>() { "overallRiskIndexMDCB",
                                                                         "typeOfCustomerCondMDCB",
                                                                         "noOfCustomerCondMDCB",
                                                                         "assetLocationCondMDCB",
                                                                         "outageTimeCondMDCB",
                                                                         "noOfFailureCondMDCB",
                                                                         "probabilityFailureCondMDCB",
                                                                         "likelihoodFailureCondMDCB",
                                                                         "publicHSCriticalityCondMDCB",
                                                                         "environmentalCriticalityCondMDCB",
                                                                         "socialCriticalityCondMDCB",
                                                                         "economicCriticalityCondMDCB",
                                                                         "criticalityCondMDCB",
                                                                         "hazardRatingCondMDCB",
                                                                         "riskRatingCondMDCB",
                                                                         "difficultyOfRepairCondMDCB",
                                                                         "costOfRepairCondMDCB",
                                                                         };
            // Each call passes the category's Identifier together with the category metadata, e.g.
            // three categories give three DeleteRules calls with the same name list.
            assetCategories.ForEach(assetCategoryMetadata => ScalingRulesManager.DeleteRules(assetCategoryMetadata.Identifier, assetCategoryMetadata, collectionNamesToBeRemoved));
        }
    }
}
