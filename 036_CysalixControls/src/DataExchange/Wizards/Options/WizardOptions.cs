/*
 * Supplies fallback wizard settings: the profile path may be changed in the UI and defaults to the
 * process's working directory, whatever transformation is passed. Each DefaultWizardOptions
 * creates one profile-options and one preview-options instance and returns them unchanged.
 */
namespace Cysalix.Controls.DataExchange.Wizards.Options {
    using Cysalix.DataExchange.Core;
    using System;

    internal class DefaultProfileOptions : IProfileOptions {
        public bool AllowUIChangeProfilePath { get { return true; }}

        #region [ HelperMethods ]
        /// <summary>
        /// Environment.CurrentDirectory is read on each call, so the result follows any later
        /// change of the working directory.
        /// </summary>
        public string GetProfilePath(TransformationDetails transformationDetails) {
            return Environment.CurrentDirectory;
        }
        #endregion
    }

    internal class DefaultWizardOptions : IWizardOptions {
        private readonly IProfileOptions profileOptions = new DefaultProfileOptions();
        private readonly IPreviewOptions previewOptions = new DefaultPreviewOptions();

        public IProfileOptions ProfileOptions {
            get { return profileOptions; }
        }

        public IPreviewOptions PreviewOptions {
            get { return previewOptions; }
        }
    }
}
