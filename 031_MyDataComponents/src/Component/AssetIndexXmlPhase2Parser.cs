using System;
using System.Collections.Generic;
using MyData.Components.AssetRegister;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Services;
using MyData.Resource;

namespace MyData.Components.Component
{
    /// <summary>
    /// Second pass over the asset index: each category that the first pass named is filled from its
    /// DB and GUI XML (fields, form, calculations and rules) and then customised.
    /// </summary>
    public class AssetIndexXmlPhase2Parser : IAssetIndexParser
    {
        private readonly IAssetIndexParser _phase1Parser;
        private readonly IXmlResourceService _xmlResourceService;
        private readonly IControlBuilderService _builderService;

        public AssetIndexXmlPhase2Parser(IAssetIndexParser phase1Parser, IXmlResourceService xmlResourceService, IControlBuilderService builderService)
        {
            if (phase1Parser == null) throw new ArgumentNullException("phase1Parser");
            if (xmlResourceService == null) throw new ArgumentNullException("xmlResourceService");
            _phase1Parser = phase1Parser;
            _xmlResourceService = xmlResourceService;
            _builderService = builderService;
        }

        public IDictionary<string, IAssetCategoryMetadata> GenerateAssetDictionary()
        {
            var assetDictionary = _phase1Parser.GenerateAssetDictionary();
            foreach (var category in assetDictionary.Values)
            {
                var metadata = (AssetCategoryMetadata)category;
                var dbXml = _xmlResourceService.GetDocument(XmlType.Database, metadata.DB_File);
                var guiXml = _xmlResourceService.GetDocument(XmlType.View, metadata.GUI_File);

                // The data XML decoration runs before the GUI parse, which reads the decorated
                // metadata.
                new MetadataXmlDecorator(metadata, dbXml, guiXml).Decorate();
                // The extension tags take the names of what they parse (none is written elsewhere):
                // a valuation component, whose field references are checked against the category's
                // fields, and a report field.
                var guiParser = new GuiXmlParser(guiXml, metadata, _xmlResourceService, _builderService);
                guiParser.RegisterExtensionParser("valuationComponent",
                    new ValuationComponentDescriptorParser(metadata.UIMetadata.DisplayName, metadata.DataMetadata.ContainsField));
                guiParser.RegisterExtensionParser("reportField", new ReportFieldsParser(metadata.DataMetadata));
                guiParser.Parse();
                metadata.ApplyCustomisation(_xmlResourceService, _builderService);
            }

            return assetDictionary;
        }
    }
}
