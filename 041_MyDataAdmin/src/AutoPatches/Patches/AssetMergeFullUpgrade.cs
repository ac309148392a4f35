using MyData.Components.Patch;
using System;

namespace MyData.Admin.AutoPatches.Patches
{
    /// <summary>
    /// Allows assetmerge to rebuild and increase the updatecounter on all asset categories, forcing the system to sync new columns
    /// during database upgrade
    /// </summary>
    public class AssetMergeFullUpgrade : SqlPatch
    {
        /// <summary>
        /// ID of the patch. Should be unique. GUID is suggested
        /// </summary>
        public override Guid ID
        {
            // The id must never change once released, or the patch would be seen as new and run
            // again.
            get { return new Guid("47a5c5e9-3b0f-4a4e-8405-b582d690d90b"); }
        }

        /// <summary>
        /// Describes the functionality of the patch
        /// </summary>
        public override string Description
        {
            get { return "Save myData upgrade time stamp"; }
        }
    }
}
