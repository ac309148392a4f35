/*
 * Turns one XML node into a GuiComponent and attaches it to a given parent. It does this only when
 * the node is not a comment and the control builder service returns a builder for the node's name.
 * Each attribute is copied twice: recognised names also set typed properties, and every non-empty
 * name is stored as a raw string. Child nodes are not visited here, so building a whole tree means
 * calling AddFormComponent once per node.
 */
using System;
using System.Xml;
using log4net;
using MyData.Components.Services;

namespace MyData.Components.Component
{
    public class GuiFieldXmlParser
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(GuiFieldXmlParser));

        /// <summary>
        /// Used only to check whether a tag name has a registered builder.
        /// </summary>
        readonly IControlBuilderService _controlBuilderService;

        public GuiFieldXmlParser(IControlBuilderService controlBuilderService)
        {
            _controlBuilderService = controlBuilderService;
        }

        public GuiComponents.GuiComponent AddFormComponent(XmlNode node, GuiComponents.GuiComponent parentComponent)
        {
            // A null node or a null parent yields null, and nothing is added.
            if (node == null || parentComponent == null)
                return null;

            GuiComponents.GuiComponent component = null;

            // Comment nodes and unknown tag names both return null without creating a component,
            // so a caller cannot tell the two cases apart from the result.
            if (node.NodeType != XmlNodeType.Comment && _controlBuilderService.Get(node.Name) != null)
            {
                component = AddComponent(node.Name, node, parentComponent);
            }

            return component;
        }

        private GuiComponents.GuiComponent AddComponent(string tagName, XmlNode node,
                                                        GuiComponents.GuiComponent parentComponent)
        {
            var childComponent = new GuiComponents.GuiComponent(tagName);
            // Attributes are applied before the child is attached, so the parent only ever holds a
            // fully initialised child.
            generalInitialisation(node, childComponent, parentComponent);

            parentComponent.AddChildComponent(childComponent);
            return childComponent;
        }

        private void generalInitialisation(XmlNode node, GuiComponents.GuiComponent component,
                                           GuiComponents.GuiComponent parentComponent)
        {
            // XmlNode.Attributes is null for nodes that are not elements. Such nodes get a
            // component with no attributes.
            if (node.Attributes != null)
                for (int index = 0; index < node.Attributes.Count; index++)
                {
                    string attribute = node.Attributes[index].Name;
                    string value = node.Attributes[index].Value;
                    // A name that is null or empty is logged and skipped, so it is never stored.
                    if (string.IsNullOrEmpty(attribute))
                    {
                        Logger.Error(string.Format("700C0883-7823-4485-B646-3687C4ADEB26 Attribute name can not be empty. at node {0} ", node.OuterXml));
                        continue;
                    }
                    try
                    {
                        bool boolVal;
                        // Names not listed here still fall through to AddAttributeData below.
                        switch (attribute)
                        {
                            case "ref":
                                {
                                    component.RefName = value;
                                    break;
                                }
                            case "valuationPatternRef":
                                {
                                    component.DependRefName = value;
                                    break;
                                }
                            case "filter":
                                {
                                    component.Filter = value;
                                    break;
                                }
                            case "readOnly":
                                // TryParse accepts "true" or "false" in any letter case. Any other
                                // text, such as "yes", leaves boolVal false.
                                bool.TryParse(value, out boolVal);
                                component.ReadOnly = boolVal;
                                break;
                            case "rowSpan":
                                {
                                    // Text that is not a number, such as "two", makes
                                    // Convert.ToInt32 throw. The catch below absorbs it, so
                                    // RowSpan keeps its earlier value, which is 0 for a new
                                    // component.
                                    component.RowSpan = Convert.ToInt32(value);
                                    break;
                                }
                            case "columnSpan":
                                {
                                    // Invalid text here is absorbed the same way, so ColumnSpan
                                    // stays as it was.
                                    component.ColumnSpan = Convert.ToInt32(value);
                                    break;
                                }
                            case "description":
                                {
                                    component.Description = value;
                                    break;
                                }
                        }


                    }
                    catch (Exception)
                    {
                    }
                    // Runs after the switch even when a conversion failed, so the raw string is
                    // kept for every named attribute, recognised or not.
                    component.AddAttributeData(attribute, value);
                }
        }
    }
}
