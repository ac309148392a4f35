/*
 * Fills the extension view model from the asset register when constructed, then serves the view.
 * Save writes the chosen category's marked fields as XML. Preload and Load hand a mapping file to
 * the loader chosen by its extension, and that loader sets the flags in the same view model. The
 * loader map ignores case in extensions and holds only the .csv loader.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using Cysalix.Common.Xml;
using MyData.Components.Services;

namespace MyData.ServiceTool.GenerateExtensionXml
{
    /// <summary>
    /// Builds a category's extension XML: an overrideComponent element for each field marked to
    /// override (ref="Category.Field", its read-only flag), as the form XML merge reads it. The
    /// marks come from the user or from a loaded mapping (the OSA attribute table: GIS-mastered
    /// fields are read-only).
    /// </summary>
    class GenerateExtensionXmlPresenter : IGenerateExtensionXmlPresenter
    {
        readonly ExtensionXmlViewModel _viewModel;
        readonly IDictionary<string, IExtensionXmlLoader> _extensionXmlLoaderMap;

        public GenerateExtensionXmlPresenter(IAssetRegisterService registerService)
        {
            _viewModel = new ExtensionXmlViewModel();
            foreach (var assetCategoryMetadata in registerService.GetAllAssetCategories())
            {
                // The category row is added before its fields, because the relation's constraint
                // rejects fields whose category is not yet present.
                var assetCategoryRow = _viewModel.AssetCategory.NewAssetCategoryRow();
                assetCategoryRow.AssetCategoryName = assetCategoryMetadata.Identifier;
                assetCategoryRow.AssetCategoryLabel = assetCategoryMetadata.UIMetadata.DisplayName;
                _viewModel.AssetCategory.AddAssetCategoryRow(assetCategoryRow);

                foreach (var fieldItem in assetCategoryMetadata.DataMetadata.Fields)
                {
                    // Internal fields get no row, so they can never be marked for override.
                    if (fieldItem.IsInternal) continue;
                    var fieldRow = _viewModel.Field.NewFieldRow();
                    // Setting the parent also sets the row's AssetCategoryName, which Save filters
                    // on.
                    fieldRow.AssetCategoryRow = assetCategoryRow;
                    fieldRow.FieldName = fieldItem.RefName;
                    fieldRow.FieldDescription = fieldItem.Description;
                    fieldRow.FieldType = fieldItem.FieldType.ToString();
                    _viewModel.Field.AddFieldRow(fieldRow);
                }
            }

            _extensionXmlLoaderMap = new Dictionary<string, IExtensionXmlLoader>(System.StringComparer.OrdinalIgnoreCase);
            _extensionXmlLoaderMap.Add(".csv", new OsaAttributeMapLoader());
        }

        public ExtensionXmlViewModel ViewModel
        {
            get { return _viewModel; }
        }

        public void Save(string filename, string categoryName)
        {
            var document = new XmlDocument();
            XmlNode form = document.AppendChild(document.CreateElement("form"));
            // Only this category's rows with Override set give an element. For example, in
            // category C, field A marked override and read-only and field B left unmarked give one
            // element with ref="C.A" and readOnly="true". No marked fields gives a bare form
            // element.
            foreach (var fieldRow in _viewModel.Field.Where(row => row.AssetCategoryName == categoryName && row.Override))
            {
                XmlNode overrideComponent = XmlHelper.AddElement("overrideComponent", null, form);
                XmlHelper.AddAttribute("ref", categoryName + "." + fieldRow.FieldName, overrideComponent);
                XmlHelper.AddAttribute("readOnly", fieldRow.FieldReadOnly ? "true" : "false", overrideComponent);
            }
            document.Save(filename);
        }

        public string LoadFileFilter
        {
            // Each loader's filter is joined with "|", the separator OpenFileDialog uses between
            // filter entries.
            get { return string.Join("|", _extensionXmlLoaderMap.Values.Select(x => x.FileFilter)); }
        }

        public string Preload(string filename, string categoryName)
        {
            return GetLoader(filename).Preload(filename, categoryName);
        }

        public string Load(string filename, string categoryName)
        {
            return GetLoader(filename).Load(filename, categoryName, _viewModel);
        }

        private IExtensionXmlLoader GetLoader(string filename)
        {
            var ext = Path.GetExtension(filename);
            // A name with no extension, or one without a loader, throws here. The view shows the
            // message as an error.
            if (string.IsNullOrEmpty(ext) || !_extensionXmlLoaderMap.ContainsKey(ext))
            {
                throw new FileLoadException("Unable to find matching loader.");
            }
            return _extensionXmlLoaderMap[ext];
        }
    }
}
