/*
 * Reads an attribute mapping CSV through GisAssetAttributeFileLoader and applies it to one of two
 * view models. For a field schema, rows whose attribute is mastered by GIS become read-only for
 * the web service. For extension XML, such rows are overridden and made read-only, and mapping
 * entries with no matching row are reported in a returned warning text. Preload does no work.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using Cysalix.Integration.OpenSpatial;
using Cysalix.Data;

using MyData.Data;
using MyData.ServiceTool.GenerateFieldSchema;

namespace MyData.ServiceTool.GenerateExtensionXml
{
    class OsaAttributeMapLoader : IExtensionXmlLoader, IFieldSchemaLoader
    {
        public string FileFilter
        {
            get { return "OSA Attribute Mapping Table|*.csv"; }
        }

        public string Preload(string filename, string categoryName)
        {
            return null;
        }

        /// <summary>
        /// For the field schema: an attribute the GIS masters is read-only for the web service.
        /// </summary>
        public string Load(string filename, string categoryName, FieldSchemaViewModel viewModel)
        {
            foreach (var item in new GisAssetAttributeFileLoader().Load(filename))
            {
                if (!item.MasterApplication.Equals("GIS", StringComparison.InvariantCultureIgnoreCase)) continue;
                // The whole field list is scanned without stopping, so every row with the same
                // category and field name is flagged, not just the first.
                foreach (var row in viewModel.Field)
                {
                    // The category and attribute names must match exactly, case included, while
                    // the master application check above ignores case.
                    if (row.AssetCategoryName == item.AssetCategory && row.FieldName == item.AssetAttribute)
                    {
                        row.ReadOnlyForWebService = true;
                    }
                }
            }
            return null;
        }

        public string Load(string filename, string categoryName, ExtensionXmlViewModel viewModel)
        {
            var gisLoader = new GisAssetAttributeFileLoader();
            var gisAssetAttributeItems = gisLoader.Load(filename);

            var ignoredItems = new List<GisAssetAttributeItem>();

            foreach(var item in gisAssetAttributeItems)
            {
                // A match counts whether or not the item is mastered by GIS, so only items with no
                // row at all are ignored.
                bool found = false;

                foreach(var row in viewModel.Field)
                {
                    if (row.AssetCategoryName == item.AssetCategory && row.FieldName == item.AssetAttribute)
                    {
                        found = true;

                        // if item is from the GIS, then it is read-only
                        if(item.MasterApplication.Equals("GIS", StringComparison.InvariantCultureIgnoreCase))
                        {
                            row.Override = true;
                            row.FieldReadOnly = true;
                        }
                    }
                }

                if(!found)
                {
                    ignoredItems.Add(item);
                }
            }

            // emit warning message for ignored items
            var stb = new StringBuilder("The following fields do not exist in metadata:").AppendLine();

            foreach(var item in ignoredItems)
            {
                // Ignored items mastered by other applications are left out of the warning without
                // any mention.
                if (item.MasterApplication.Equals("GIS", StringComparison.InvariantCultureIgnoreCase))
                {
                    // For example, category "Pipe" with attribute "Diameter" gives
                    // ref="Pipe.Diameter".
                    stb.AppendLine(String.Format("<overrideComponent ref=\"{0}\" readOnly=\"true\" />", item.AssetCategory + "." + item.AssetAttribute));
                }
            }

            stb.AppendLine("They will be removed in the next save.");

            // The header and closing line are always returned, even when no field is listed
            // between them.
            return stb.ToString();
        }
    }
}
