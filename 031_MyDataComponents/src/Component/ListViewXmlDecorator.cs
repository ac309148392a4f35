/*
 * Applies an XML list definition to a ListViewControl. Decorate reads the auto-width flag from the
 * first list element, then adds one grid column for every column element in the document, in
 * document order. Each column's attributes are parsed into name, caption, width, summary and
 * format settings. Unknown attributes are ignored and unsupported summary or format names are
 * logged as warnings. A column without a name stops the run with an exception, and the columns
 * added before it stay.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using DevExpress.Data;
using DevExpress.Utils;
using log4net;
using MyData.Components.MDList;

namespace MyData.Components.Component
{
    public class ListViewXmlDecorator
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(ListViewXmlDecorator));

        public void Decorate(ListViewControl listView, XmlDocument document)
        {
            var lists = document.GetElementsByTagName("list");
            // Only the first list element is read, so the document must contain at least one.
            setListAttributes(lists[0], listView);

            // GetElementsByTagName searches the whole document, so column elements are found at
            // any nesting depth.
            var columns = document.GetElementsByTagName("column");
            foreach (XmlNode node in columns)
            {
                addColumn(node, listView);
            }
        }

        private void setListAttributes(XmlNode node, ListViewControl listView)
        {
            bool columnAutoSize;

            foreach (XmlAttribute attribute in node.Attributes)
            {
                switch (attribute.Name)
                {
                    case "columnAutoSize":
                        // A value that does not parse as a boolean turns auto width off; without
                        // the attribute the control's setting is left as it was.
                        bool.TryParse(attribute.Value, out columnAutoSize);
                        listView.GridViewColumnAutoWidth = columnAutoSize;
                        break;
                }
            }
        }

        private void addColumn(XmlNode node, ListViewControl listView)
        {
            if (node.Attributes == null)
            {
                throw new ArgumentNullException("node", "List view column descriptor must have attributes.");
            }
            string columnName = String.Empty;
            // These defaults apply when an attribute is absent.
            int width = 90;
            string displayName = String.Empty;
            SummaryItemType summaryType = SummaryItemType.None;
            string summaryDisplayText = String.Empty;
            FormatType formatType = FormatType.None;
            string formatString = String.Empty;

            foreach (XmlAttribute attribute in node.Attributes)
            {
                switch (attribute.Name)
                {
                    case "displayName":
                        displayName = attribute.Value;
                        break;
                    case "columnName":
                        columnName = attribute.Value;
                        break;
                    case "width":
                        // A width that does not parse, such as "wide", sets width to 0 rather than
                        // keeping 90.
                        int.TryParse(attribute.Value, out width);
                        break;
                    case "summaryType":
                        var summaryTypeString = attribute.Value;
                        if (string.IsNullOrEmpty(summaryTypeString))
                        {
                            break;
                        }
                        // Parsing ignores case, so "sum" and "Sum" both match. On failure TryParse
                        // leaves summaryType at the enum's default value rather than None, and the
                        // warning below is logged; each break leaves the switch for this
                        // attribute.
                        Boolean success = Enum.TryParse(summaryTypeString, true, out summaryType);
                        if (success)
                        {
                            break;
                        }
                        var msg = string.Format("Summary type of '{0}' is not supported", summaryTypeString);
                        logger.Warn(msg);
                        break;
                    case "summaryDisplayText":
                        summaryDisplayText = attribute.Value;
                        break;
                    case "formatType":
                        var formatTypeString = attribute.Value;
                        if (string.IsNullOrEmpty(formatTypeString))
                        {
                            break;
                        }
                        // Same rules as the summary type: case is ignored, and a failed parse
                        // resets formatType to the enum's default value and logs a warning.
                        var success1 = System.Enum.TryParse(formatTypeString, true, out formatType);
                        if (success1)
                        {
                            break;
                        }
                        msg = string.Format("Format type of '{0}' is not supported", formatTypeString);
                        logger.Warn(msg);
                        break;
                    case "formatString":
                        formatString = attribute.Value;
                        break;
                    default:
                        break;
                }
            }

            // Without explicit text the caption comes from the summary type, so Sum gives "Sum ="
            // and None gives "None =".
            if (string.IsNullOrEmpty(summaryDisplayText))
            {
                summaryDisplayText = string.Format("{0} =",summaryType.ToString());
            }
            // Checked only after all attributes are read, so a missing columnName fails the column
            // whatever the attribute order.
            if (string.IsNullOrEmpty(columnName))
            {
                throw new ArgumentOutOfRangeException(columnName, "Column name can not be empty");
            }
            
            listView.AddColumn(columnName, displayName, width, summaryType, summaryDisplayText, formatType, formatString);
        }
    }
}
