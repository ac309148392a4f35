using MyData.Components.Patch;
using System;

namespace MyData.Admin.AutoPatches.Patches
{
    /// <summary>
    /// Allows AssetMergeUsedEngineCodeOnly to capture the time stamp when asset merge code new engine code 
    /// has been used to process the merge task.    
    /// </summary>
    public class AssetMergeUsedEngineCodeOnly : SqlPatch
    {
        /// <summary>
        /// ID of the patch. Should be unique. GUID is suggested
        /// </summary>
        public override Guid ID
        {
            get { return new Guid("5DB54FAE-E670-4A2F-98E9-12A1BC130EA9"); }
        }

        /// <summary>
        /// Describes the functionality of the patch
        /// </summary>
        public override string Description
        {
            get { return "Only to identified the timestamp from when the new asset merge engine code has been used."; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AssetMergeUsedEngineCodeOnly"/> class.
        /// Method to execute sql for patch.
        /// </summary>
        public AssetMergeUsedEngineCodeOnly()
        {
            //Setting this false, since if merge status card does not apppear all patches doesnt get applied and db goes in one chaotic situation.
            IgnoreError = false;
        }
    }
}
