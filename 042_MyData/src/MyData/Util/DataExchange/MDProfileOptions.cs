using Cysalix.Controls.DataExchange.Wizards.Options;
using Cysalix.DataExchange.Core;

namespace MyData.Util.DataExchange
{
    /// <summary>
    /// MyData's data-exchange profiles live in the shared directory's DataExchangeProfiles folder,
    /// the same for every user, so the wizards do not let the user move them.
    /// </summary>
    public class MDProfileOptions : IProfileOptions
    {
        public bool AllowUIChangeProfilePath
        {
            get { return false; }
        }

        public string GetProfilePath(TransformationDetails transformationDetails)
        {
            return MDUtilities.DataExchangeProfilePath;
        }
    }
}
