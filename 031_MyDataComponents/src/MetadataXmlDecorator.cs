/*
 * Fills an IMetadata object from two XML documents. The database XML is parsed into its
 * DataMetadata, and the gui XML supplies the form name, the category help string, the component
 * nodes and the tab tags. Decorate is the only public step and runs these passes in a fixed order:
 * the database parse comes before the component and tab passes, which read field items back from
 * the same DataMetadata by ref name. The form name comes from the first gui form element and falls
 * back to the first database table's name.
 */
using System.Collections.Generic;
using System.Xml;
using MyData.Components.Component;
using MyData.Components.Component.FieldDecorators;
using MyData.Data;
using Cysalix.Common.Xml;

namespace MyData.Components
{
    /// <summary>
    /// decorates the <see cref="IMetadata"/> object with gui element.
    /// </summary>
    public class MetadataXmlDecorator
    {
        private readonly IMetadata metadata;
        private readonly XmlDocument dbXml;
        private readonly XmlDocument guiXml;

        /// <summary>
        /// initializes a new instance of <see cref="MetadataXmlDecorator"/>.
        /// </summary>
        /// <param name="metadata">
        /// metadata.
        /// </param>
        /// <param name="dbXml">
        /// The database Xml that describes the metadata.
        /// </param>
        /// <param name="guiXml">
        /// The gui Xml that describes the metadata.
        /// </param>
        public MetadataXmlDecorator(IMetadata metadata, XmlDocument dbXml, XmlDocument guiXml)
        {
            this.metadata = metadata;
            this.dbXml = dbXml;
            this.guiXml = guiXml;
        }

        /// <summary>
        /// decorates the <see cref="IMetadata"/> object with gui element.
        /// </summary>
        public void Decorate()
        {
            // A non-empty gui form name wins; for example, a form with name="" and a table with
            // name="Asset" yields "Asset".
            string formName = getFormName(this.dbXml, this.guiXml);

            // An existing help string is kept and only a null one is replaced. The replacement is
            // "" when the form has no helpString, so a second Decorate call leaves it alone.
            if (metadata.UIMetadata.CategoryHelpString == null)
            {
                this.metadata.UIMetadata.CategoryHelpString = GetHelpString(this.guiXml);
            }

            DBMetaDataReadAction action = new DBMetaDataReadAction(metadata.DataMetadata);
            // Runs before the component and tab passes, which look up field items in the
            // DataMetadata that this parse writes into.
            AssetDatabaseParser.ParseXML(action, this.dbXml, AssetDBParseMode.ASSET_DB_PARSE_MODE_NORMAL);

            processComponentNodes(formName);
            processTagNodes();
        }

        private static string getFormName(XmlDocument dbXml, XmlDocument guiXml)
        {
            // Only the first form element is read, and an XmlNodeList indexer past its end returns
            // null rather than throwing.
            XmlNode guiTable = guiXml.GetElementsByTagName("form")[0];
            string guiName = XmlHelper.GetAttributeValue(guiTable, "name");

            if (!string.IsNullOrEmpty(guiName))
            {
                return guiName;
            }

            XmlNode dbTable = dbXml.GetElementsByTagName("table")[0];
            return XmlHelper.GetAttributeValue(dbTable, "name");
        }

        private static string GetHelpString(XmlDocument guiXml)
        {
            XmlNode guiTable = guiXml.GetElementsByTagName("form")[0];

            string helpString = XmlHelper.GetAttributeValue(guiTable, "helpString");

            if (!string.IsNullOrEmpty(helpString))
            {
                return helpString;
            }

            return "";
        }

        private void processComponentNodes(string formName)
        {
            ComponentNodeParser componentProcessor = new ComponentNodeParser(formName, metadata);

            // GetElementsByTagName searches every descendant, so components at any depth,
            // including those inside tabs, are parsed. Components without a ref are skipped.
            XmlNodeList componentNodes = guiXml.GetElementsByTagName("component");
            foreach (XmlNode componentNode in componentNodes)
            {
                string refName = XmlHelper.GetAttributeValue(componentNode, "ref");
                if (!string.IsNullOrEmpty(refName))
                {
                    componentProcessor.ParseNode(componentNode);
                }
            }
        }

        private void processTagNodes()
        {
            XmlNodeList tabNodes = guiXml.GetElementsByTagName("tab");
            foreach (XmlNode tabNode in tabNodes)
            {
                string text = XmlHelper.GetAttributeValue(tabNode, "text");
                var componentNodes = new List<XmlNode>();
                // The descendant walk happens even for tabs whose text is empty; their collected
                // nodes are then ignored.
                getAllComponentChildNode(tabNode, componentNodes);

                if (!string.IsNullOrEmpty(text))
                {
                    foreach (XmlNode componentNode in componentNodes)
                    {
                        string refName = XmlHelper.GetAttributeValue(componentNode, "ref");
                        if (!string.IsNullOrEmpty(refName))
                        {
                            // Nested tabs are also visited by the outer loop, so a component
                            // inside an inner tab is tagged with both the outer and the inner
                            // tab's text.
                            this.metadata.DataMetadata.AddFieldItemTabTag(text, this.metadata.DataMetadata.GetFieldItem(refName));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Collects depth-first in document order. Recursion continues below a matched component
        /// too, so components nested inside components are included.
        /// </summary>
        private static void getAllComponentChildNode(XmlNode node, List<XmlNode> result)
        {
            foreach (XmlNode childNode in node.ChildNodes)
            {
                if (childNode.Name == "component")
                {
                    result.Add(childNode);
                }

                getAllComponentChildNode(childNode, result);
            }
        }
    }
}
