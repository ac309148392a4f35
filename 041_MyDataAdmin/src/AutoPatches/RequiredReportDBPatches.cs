/*
 * Builds a fixed list of report database patches once, in the constructor, and hands it out only
 * as an enumerable. Callers see the patches in the order they were added.
 */
using System.Collections.Generic;
using MyData.Admin.AutoPatches.ReportDBPatches;

using MyData.Admin.AutoPatches.SPIPatches;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches
{
    public class RequiredReportDBPatches
    {
        /// <summary>
        /// Filled only in the constructor; the field is readonly, so the list reference itself
        /// never changes after construction.
        /// </summary>
        private readonly List<IPatch> patches;

        public RequiredReportDBPatches()
        {
            patches = new List<IPatch>();
            patches.Add(new UpdateDefaultSubSubTypeToAFRData());
        }

        /// <summary>
        /// Returns the list as IEnumerable, so callers enumerate the patches in insertion order
        /// rather than calling Add on them.
        /// </summary>
        public IEnumerable<IPatch> Patches => patches;
    }
}
