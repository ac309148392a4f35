/*
 * Profile settings for the wizard: whether the user may change the profile path, and the path
 * derived from the transformation details.
 */
using Cysalix.DataExchange.Core;

namespace Cysalix.Controls.DataExchange.Wizards.Options
{
    public interface IProfileOptions
    {
        bool AllowUIChangeProfilePath { get; }
        string GetProfilePath(TransformationDetails transformationDetails);
    }
}
