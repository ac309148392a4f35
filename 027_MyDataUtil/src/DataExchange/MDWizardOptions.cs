using Cysalix.Controls.DataExchange.Wizards.Options;
using Cysalix.DataExchange.Core;

namespace MyData.Util.DataExchange
{
    /// <summary>
    /// The data exchange wizards' options in myData: profiles are kept in the shared folder's
    /// DataExchangeProfiles folder, which the wizard does not let the user change; previews as
    /// the wizard's defaults.
    /// </summary>
    public class MDWizardOptions : IWizardOptions
    {
        private readonly IProfileOptions profileOptions = new MDProfileOptions();
        private readonly IPreviewOptions previewOptions = new DefaultPreviewOptions();

        public IProfileOptions ProfileOptions
        {
            get { return profileOptions; }
        }

        public IPreviewOptions PreviewOptions
        {
            get { return previewOptions; }
        }

        private class MDProfileOptions : IProfileOptions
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
}
