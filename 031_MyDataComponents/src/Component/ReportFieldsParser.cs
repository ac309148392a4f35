/*
 * Turns a report field node into a ReportField by looking up its inner text in the data metadata.
 * An unknown name is logged as a warning and yields null. The base class's Parse also returns null
 * when an XmlException is thrown.
 */
using System;
using System.Xml;
using Cysalix.Common.Util;
using MyData.Metadata;
using MyData.Util;
using log4net;

namespace MyData.Components.Component
{
    public class ReportFieldsParser : XmlExtensionParser
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(ReportFieldsParser));

        private readonly IDataMetadata dataMetadata;


        public ReportFieldsParser(IDataMetadata dataMetadata)
        {
            if (dataMetadata == null)
            {
                throw new ArgumentException("dataMetadata can not be blank", "dataMetadata");
            }
            this.dataMetadata = dataMetadata;
        }


        protected override IExtensionObject PerformParse(XmlNode node)
        {
            if (node == null)
            {
                throw new ArgumentException("node can not be blank", "node");
            }
            // The inner text is used as given, without trimming, as the field name.
            string refValue = node.InnerText;
            if (dataMetadata.ContainsField(refValue))
            {
                return new ReportField(dataMetadata.GetFieldItem(refValue));
            }
            logger.WarnFormat("Common field {0} is not exists in data meta data {1}", refValue,
                              dataMetadata.TableName);
            return null;
        }
    }

    /// <summary>
    /// Read-only holder for the field item that ReportFieldsParser resolves.
    /// </summary>
    public class ReportField : IExtensionObject
    {
        private readonly IFieldItem fieldItem;

        public IFieldItem FieldItem
        {
            get { return fieldItem; }
        }

        public ReportField(IFieldItem fieldItem)
        {
            this.fieldItem = fieldItem;
        }
    }
}
