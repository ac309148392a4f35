/*
 * Filters and relabels the asset categories from a wrapped parser using license content. The
 * constructor stores its services and loads the license once, unless there is no entry assembly or
 * its name contains "LicenseGenerator". Loading sets the content field and the skip and use flags.
 * GenerateAssetDictionary passes every category through unchanged when no license content was
 * loaded. Otherwise it keeps only the categories FindApplyAssetCategoryLabel accepts, and that
 * method may overwrite a category's display name with the licensed label.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cysalix.Data.Database;
using Cysalix.Licence;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.License;
using MyData.Components.Services;

namespace MyData.Components.Component
{
    public class AssetIndexXmlLicenseParser : IAssetIndexParser
    {
        private readonly IDatabaseService _databaseService;
        /// <summary>
        /// _loader, _container and _assetIndexLicenseContent are assigned only in InitLicenseLoader
        /// and stay null when it is not run.
        /// </summary>
        private LicenseLoader _loader;

        private readonly IVariableManagerService _variableManagerService;
        private LicenseContainer _container;
        private AssetIndexLicenseContent _assetIndexLicenseContent;

        /// <summary>
        /// Both flags stay false unless InitLicenseLoader reads them from the loader.
        /// </summary>
        private bool _isUseLicense = false;

        private bool _isLicenseSkip = false;

        private bool _isCysalix = false;

        private readonly IAssetIndexParser _assetIndexParser;

        /// <summary>
        /// This property is used to define internal categories (like: Subscription) will display in the selector view
        /// </summary>
        private readonly List<string> _internalCategories = new List<string>() {"Subscriptions", "ExternalValuation"};

        public AssetIndexXmlLicenseParser(IAssetIndexParser assetIndexParser, IDatabaseService databaseService,
                                          IVariableManagerService variableManagerService)
        {
            if (assetIndexParser == null) throw new ArgumentNullException("assetIndexParser");
            _assetIndexParser = assetIndexParser;
            _databaseService = databaseService;
            _variableManagerService = variableManagerService;

            // GetEntryAssembly returns null when there is no managed entry point. The license is
            // then never loaded, and every category passes through unfiltered.
            System.Reflection.Assembly entryAssembly = System.Reflection.Assembly.GetEntryAssembly();
            //only run init loader if it is not the generator exe
            if (entryAssembly != null && !entryAssembly.FullName.Contains("LicenseGenerator"))
            {
                InitLicenseLoader();
            }
        }

        public IDictionary<string, IAssetCategoryMetadata> GenerateAssetDictionary()
        {
            Dictionary<string, IAssetCategoryMetadata> assetDictionary =
                new Dictionary<string, IAssetCategoryMetadata>();
            IDictionary<string, IAssetCategoryMetadata> input = _assetIndexParser.GenerateAssetDictionary();

            foreach (KeyValuePair<string, IAssetCategoryMetadata> item in input)
            {
                // Null license content means no filtering at all: the wrapped parser's entries are
                // copied as they are.
                if (_assetIndexLicenseContent != null)
                {
                    if (FindApplyAssetCategoryLabel(item.Value))
                        assetDictionary.Add(item.Key, item.Value);
                }
                else
                    assetDictionary.Add(item.Key, item.Value);
            }
            return assetDictionary;
        }

        private void InitLicenseLoader()
        {
            // The loader gets exactly one handler and one content type. The cast below relies on
            // ReadContent returning an AssetIndexLicenseContent, and any other ILicenseContent
            // type makes it throw InvalidCastException.
            _loader = new LicenseLoader(new List<ILicenseHandler> {new DummyLicenseHandler()},
                                        new List<ILicenseContent> {new AssetIndexLicenseContent()}, _databaseService,
                                        _variableManagerService);
            _container = _loader.LoadLicense(null);
            ILicenseContent licenseContent = _loader.ReadContent(_container);
            _assetIndexLicenseContent = (AssetIndexLicenseContent) licenseContent;
            _isLicenseSkip = _loader.IsLicenseSkip();
            _isUseLicense = _loader.IsUseLicense(null);
        }

        /// <summary>
        /// Decides in three steps. With skip true and use false, every category passes. With skip
        /// true, "Subscriptions" and "ExternalValuation" pass without relabelling. Otherwise a
        /// category passes only if some AssetList entry's Category equals its identifier. For
        /// example, with both flags false, category "Land" passes only when the license lists
        /// "Land".
        /// </summary>
        internal bool FindApplyAssetCategoryLabel(IAssetCategoryMetadata assetCategory)
        {
            if (_isLicenseSkip && !_isUseLicense)
            {
                return true;
            }

            if (_isLicenseSkip && _internalCategories.Contains(assetCategory.Identifier))
            {
                return true;
            }

            // Only the first matching license entry is used. Its label is written onto the
            // metadata object itself, so the wrapped parser's dictionary sees the new display name
            // too.
            foreach (AssetCategory assetCat in _assetIndexLicenseContent.AssetList.Where(assetCat => assetCategory.Identifier == assetCat.Category))
            {
                assetCategory.UIMetadata.DisplayName = assetCat.Label;
                return true;
            }
            return false;
        }
    }
}
