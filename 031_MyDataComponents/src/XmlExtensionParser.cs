/*
 * Template for parsing an XML node into an extension object. Subclasses implement PerformParse,
 * and Parse returns its result, or null when PerformParse throws XmlException. Any other exception
 * propagates to the caller.
 */
using System.Xml;

namespace MyData.Components
{
    public abstract class XmlExtensionParser
    {
        protected abstract IExtensionObject PerformParse(XmlNode node);

        public IExtensionObject Parse(XmlNode node)
        {
            IExtensionObject result = null;
            try
            {
                result = PerformParse(node);
            }
            catch (XmlException)
            {
            }
            return result;
        }
    }
}
