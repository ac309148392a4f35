/*
 * Defines two data shapes for archiving: a category process package carrying the archive helpers
 * to run, and a progress record giving a category's stage and item position.
 */
using System.Collections.Generic;
using Cysalix.Controls.ProgressControl.Multiple.Interfaces;

namespace MyData.Components.AssetRegister.Archive
{
    class PreRevalArchivePackage : CategoryProcessPackage
    {
        public IEnumerable<ArchiveHelper> ArchiveHelpers { get; set; }
    }
    public class ArchiveProgress
    {
        public string AssetCategoryName { get; set; }
        public ArchiveStage Stage { get; set; }
        public int TotalItems { get; set; }
        public int CurrentItem { get; set; }
    }
}
