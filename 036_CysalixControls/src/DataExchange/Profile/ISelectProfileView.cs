/*
 * View contract for choosing a data exchange profile for a source and target type from a profile
 * path. The path is editable only when allowed, and PopulateData fills the view.
 */
using Cysalix.DataExchange.Core;

namespace Cysalix.Controls.DataExchange.Profile
{
    public interface ISelectProfileView
    {
        string SourceType { get; set; }
        string TargetType { get; set; }
        string ProfilePath { get; set; }
        Cysalix.DataExchange.Core.Profile SelectedProfile { get; }
        bool AllowUIChangeProfilePath { get; set; }
        void PopulateData();
    }
}
