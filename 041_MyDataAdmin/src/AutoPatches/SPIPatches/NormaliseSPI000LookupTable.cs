/*
 * Builds no SQL of its own. It passes its SqlQueryCommand list to
 * PatchHelper.CreateValuationPatternView, so the helper supplies all of this patch's commands.
 */
using System;
using MyData.Components.Patch;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.SPIPatches
{
    class NormaliseSPI000LookupTable : SqlPatch
    {
        #region IPatch Members

        public override Guid ID
        {
            get { return new Guid("{A0E96650-EE4F-4879-A656-B41A1D9B601E}"); }
        }

        public override string Description
        {
            get {return "Service Potential Index Upgrade 000 - Create Lookup table";}
        }

        public NormaliseSPI000LookupTable()
        {
            IgnoreError = false;
            PatchHelper.CreateValuationPatternView(SqlQueryCommand);
        }

        #endregion
    }
}
