using System;
using System.Collections.Generic;
using System.Data;
using System.Xml;
using Cysalix.Common.Xml;
using MyData.Metadata;

namespace MyData.Components.Reporting
{
    public class AssetDetailReportGenerator
    {
        private Dictionary<string, IEnumerable<IFieldItem>> _tagFieldItemMap;
        private DataRow _currentRecord;

        public AssetDetailReportGenerator(Dictionary<string, IEnumerable<IFieldItem>> tagFieldItemMap, DataRow currentRecord)
        {
            this._tagFieldItemMap = tagFieldItemMap;
            this._currentRecord = currentRecord;
        }

        /// <summary>
        /// generate asset item details based on currently displayed tabs 
        /// </summary>
        /// <param name="reportNode">root element of report document</param>
        /// <returns>the report node holding the generated details</returns>
        public XmlNode GenerateAssetDetail(XmlNode reportNode, string[] selectedTabPages)
        {
            DataRow row = this._currentRecord;
            // Only a node that belongs to a document is filled. Passing an XmlDocument itself,
            // whose OwnerDocument is null, returns it unchanged.
            if (reportNode.OwnerDocument != null)
            {
                XmlHelper.AddAttribute("name", row.Table.TableName, reportNode);
                // Uses the local long date format of the current culture.
                XmlHelper.AddAttribute("date", DateTime.Now.ToLongDateString(), reportNode);
                XmlNode tabNode, columnNode;

                //Do not remove this code. This is the first tab page that will always appear in the
                //generated report regardless whether it is checked or not
                XmlNode defaultTabNode = reportNode.OwnerDocument.CreateElement("tab");
                // This tab is always emitted without columns. If "Standard" is also checked, it
                // appears a second time with columns, so checking "Standard" and "Location" gives
                // three tab elements.
                XmlHelper.AddAttribute("name", "Standard", defaultTabNode);
                reportNode.AppendChild(defaultTabNode);

                foreach (string tabText in selectedTabPages)
                {
                    if (reportNode.OwnerDocument != null)
                    {
                        tabNode = reportNode.OwnerDocument.CreateElement("tab");
                        XmlHelper.AddAttribute("name", tabText, tabNode);
                        reportNode.AppendChild(tabNode);

                        // Throws if the tab text is not a map key or a RefName is not a column of
                        // the row. Null database values become empty column text.
                        foreach (IFieldItem fieldItem in this._tagFieldItemMap[tabText])
                        {
                            if (fieldItem.Description != null && fieldItem.Description != "")
                            {
                                columnNode = XmlHelper.AddElement("column", row[fieldItem.RefName].ToString(), tabNode);
                                XmlHelper.AddAttribute("description", fieldItem.Description, columnNode);
                            }
                        }
                    }
                }
            }
            return reportNode;
        }
    }
}
