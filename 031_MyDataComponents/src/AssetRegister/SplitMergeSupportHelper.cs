/*
 * Decides whether a category, given by identifier, may be split or merged. Both need
 * split-and-merge switched on in the package and the financial year outside its revaluation
 * adjustment phase. The category must then be the asset-ID master or a user-defined master plugin.
 * Split also accepts a category for which IsOpenSpatialPlugin is true; merge does not.
 */
using MyData.Components.ApplicationCustomization;
using MyData.Components.CategoryConfig;
using MyData.Components.ValuationPeriod;

namespace MyData.Components.AssetRegister
{
    public class SplitMergeSupportHelper
    {
        private readonly IMyDataPackageDescriptor _applicationDescriptor;
        private readonly ICreateNewPluginManager _createNewPluginManager;

        public SplitMergeSupportHelper(IMyDataPackageDescriptor applicationDescriptor, ICreateNewPluginManager createNewPluginManager)
        {
            _applicationDescriptor = applicationDescriptor;
            _createNewPluginManager = createNewPluginManager;
        }

        public bool SupportSplit(string identifier)
        {
            // FinancialYearHelper.Instance is read on each call, so the answer can change when the
            // phase changes.
            return _applicationDescriptor.IsSplitAndMergeOn && !FinancialYearHelper.Instance.IsInRevaluationAdjustmentPhase &&
                (_createNewPluginManager.IsMyDataAssetIDMaster(identifier) || _createNewPluginManager.IsUserDefinedMasterPlugin(identifier) || _createNewPluginManager.IsOpenSpatialPlugin(identifier));
        }

        public bool SupportMerge(string identifier)
        {
            return _applicationDescriptor.IsSplitAndMergeOn && !FinancialYearHelper.Instance.IsInRevaluationAdjustmentPhase &&
                (_createNewPluginManager.IsMyDataAssetIDMaster(identifier) || _createNewPluginManager.IsUserDefinedMasterPlugin(identifier));
        }
    }
}
