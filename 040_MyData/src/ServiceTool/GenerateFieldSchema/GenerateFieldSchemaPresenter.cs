/*
 * Builds a view model from the asset register service, with one row for each asset category and
 * one for each of its non-internal fields. A fixed set of field names starts enabled for the web
 * service. Save writes one category's enabled fields to an XML file. Preload and Load pick a
 * loader by file extension (".xml" or ".csv"), and Load passes the view model to it. The
 * constructor builds the model once, and every later call reads or changes that same instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cysalix.Common.WebService;
using Cysalix.Common.Xml;
using MyData.Components.Component;
using MyData.Components.Services;
using MyData.ServiceTool.GenerateExtensionXml;

namespace MyData.ServiceTool.GenerateFieldSchema
{
    class GenerateFieldSchemaPresenter : IGenerateFieldSchemaPresenter
    {
        readonly FieldSchemaViewModel _viewModel;
        readonly IDictionary<string, IFieldSchemaLoader> _fieldSchemaLoaderMap;

        /// <summary>
        /// Each RefName is matched exactly and case-sensitively against these names. Fields that
        /// match start enabled for the web service, and other fields keep the row's default.
        /// </summary>
        private readonly string[] defaultFields = new string[] { "assetName", "assetID", "segmentID", "suburb", "hierarchy" };


        public GenerateFieldSchemaPresenter(IAssetRegisterService registerService)
        {
            _viewModel = new FieldSchemaViewModel();
            foreach (var assetCategoryMetadata in registerService.GetAllAssetCategories())
            {
                var assetCategoryRow = _viewModel.AssetCategory.NewAssetCategoryRow();
                assetCategoryRow.AssetCategoryName = assetCategoryMetadata.Identifier;
                assetCategoryRow.AssetCategoryLabel = assetCategoryMetadata.UIMetadata.DisplayName;
                _viewModel.AssetCategory.AddAssetCategoryRow(assetCategoryRow);

                foreach (var fieldItem in assetCategoryMetadata.DataMetadata.Fields)
                {
                    // Internal fields get no row, so they can never be saved by Save or handed to
                    // a loader through the view model.
                    if (fieldItem.IsInternal) continue;
                    var fieldRow = _viewModel.Field.NewFieldRow();
                    fieldRow.AssetCategoryRow = assetCategoryRow;
                    fieldRow.FieldName = fieldItem.RefName;
                    fieldRow.FieldDescription = fieldItem.Description;
                    fieldRow.FieldType = fieldItem.FieldType.ToString();
                    fieldRow.ReadOnlyForWebService = fieldItem.IsReadOnly;
                    if (defaultFields.Contains(fieldItem.RefName))
                    {
                        fieldRow.EnableForWebService = true;
                    }
                    _viewModel.Field.AddFieldRow(fieldRow);
                }
            }

            // Keys compare ignoring case, so a file named "Map.CSV" still finds the CSV loader.
            _fieldSchemaLoaderMap = new Dictionary<string, IFieldSchemaLoader>(StringComparer.OrdinalIgnoreCase);
            _fieldSchemaLoaderMap.Add(".xml", new MyDataFieldSchemaLoader());
            _fieldSchemaLoaderMap.Add(".csv", new OsaAttributeMapLoader());
        }   

        public FieldSchemaViewModel ViewModel
        {
            get { return _viewModel; }
        }

        public void Save(string filename, string categoryName)
        {
            var fields = new Fields();
            foreach (var fieldRow in _viewModel.Field)
            {
                // The category name is compared case-sensitively. An unknown name or a category
                // with no enabled fields produces an XML file with an empty field list.
                if (fieldRow.AssetCategoryName == categoryName && fieldRow.EnableForWebService)
                {
                    fields.Add(new Field(fieldRow.FieldName, fieldRow.ReadOnlyForWebService));
                }
            }
            XmlHelper.Serialise(fields, filename);
        }

        public string LoadFileFilter
        {
            get
            {
                // Each loader's filter is joined with "|", the same separator used inside dialog
                // filter strings, so the result is one combined filter list.
                return string.Join("|", _fieldSchemaLoaderMap.Values.Select(x => x.FileFilter));
            }
        }

        public string Preload(string filename, string categoryName)
        {
            var loader = GetLoader(filename);
            // Preload only hands the category to the loader and does not pass the view model.
            return loader.Preload(filename, categoryName);
        }

        public string Load(string filename, string categoryName)
        {
            var loader = GetLoader(filename);
            // The shared view model goes to the loader, so any rows the loader changes appear in
            // ViewModel and are what Save writes later.
            return loader.Load(filename, categoryName, _viewModel);
        }

        private IFieldSchemaLoader GetLoader(string filename)
        {
            var ext = System.IO.Path.GetExtension(filename);
            // The extension keeps its leading dot and must match a key, ignoring case, so a
            // name without an extension finds no loader and throws.
            if (string.IsNullOrEmpty(ext) || !_fieldSchemaLoaderMap.ContainsKey(ext))
            {
                throw new System.IO.FileLoadException("Unable to find matching loader.");
            }
            return _fieldSchemaLoaderMap[ext];
        }
    }
}
