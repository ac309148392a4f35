/*
 * Opens the asset category search dialog for the category the navigation service marks as current
 * and keeps the filter the user built. ShowForm resets FilterString first, so after a cancel, an
 * unknown category or a missing register service, callers read null. Only an OK result copies the
 * dialog's Filter into FilterString.
 */
using System.Windows.Forms;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Services;
using System.Drawing;
using Cysalix.Data.Database;

namespace MyData.Components.Search
{
    /// <summary>
    /// Asset Category Search - Presenter
    /// </summary>   
    public class AssetCategorySearchFormPresenter
    {
        private readonly IAssetRegisterService _assetRegisterService;
        private readonly IAssetNavigationService _assetNavigationService;
        private readonly IDatabaseService _databaseService;
        /// <summary>
        /// Holds the last dialog's filter; null until a dialog is closed with OK.
        /// </summary>
        private string _filterString;

        /// <summary>
        /// Constructor
        /// </summary>
        public AssetCategorySearchFormPresenter(IAssetRegisterService assetRegisterService, IAssetNavigationService assetNavigationService, IDatabaseService databaseService)
        {
            _assetRegisterService = assetRegisterService;
            _assetNavigationService = assetNavigationService;
            _databaseService = databaseService;
        }

        public string FilterString
        {
            get { return _filterString; }
            set { _filterString = value; }
        }

        /// <summary>
        /// Shows the search form - returns filter string
        /// </summary>
        /// <param name="parentForm">The parent form.</param>
        /// <returns></returns>
        public DialogResult ShowForm(IWin32Window parentForm, Point? startPosition=null)
        {
            // Cleared up front so a stale filter from an earlier search never survives a later
            // cancel.
            _filterString = null;

            // if no asset category is currently selected, quit
            if (_assetRegisterService == null || !_assetRegisterService.ContainsAsset(_assetNavigationService.CurrentAssetCategoryName))
            {
                // Returns Cancel without opening a form when there is no register service or the
                // current category name is not in the register.
                return DialogResult.Cancel;
            }

            // The category is known to exist at this point, so its metadata is what the dialog
            // searches over.
            IAssetCategoryMetadata metadata = _assetRegisterService.GetAssetCategoryByIdentifier(_assetNavigationService.CurrentAssetCategoryName);

            using (var form = new AssetCategorySearchForm(metadata, _databaseService))
            {
                // A given startPosition places the dialog manually at that point; otherwise it is
                // centred on the screen.
                if (startPosition.HasValue)
                {
                    form.StartPosition = FormStartPosition.Manual;
                    form.Location = startPosition.Value;
                }
                else
                {
                    form.StartPosition = FormStartPosition.CenterScreen;
                }
                DialogResult result = form.ShowDialog(parentForm);
                form.Close();

                // Any result other than OK leaves FilterString null.
                if (result == DialogResult.OK)
                {
                    _filterString = form.Filter;
                }

                form.Dispose();
                return result;
            }
        }
    }
}
