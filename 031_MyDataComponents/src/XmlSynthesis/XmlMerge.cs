/*
 * Merges an extension XML document into an original one. The abstract strategy runs a check and
 * performs the merge only when the check passes, otherwise returning the original unchanged. Both
 * concrete strategies edit the original in place and return it. The database strategy appends
 * added columns when the table names match. The GUI strategy applies its steps in a fixed order:
 * inserts, hides, attribute overrides for components, calculations and controls, appended nodes,
 * then calculation replacements. XmlMerge returns early for missing documents before calling a
 * strategy.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace MyData.Components.XmlSynthesis
{
    public abstract class XmlMergeStrategy
    {
        protected abstract bool VerifyDocument(XmlDocument original, XmlDocument patch);
        protected abstract XmlDocument SynthesisDocument(XmlDocument original, XmlDocument patch);

        /// <summary>
        /// In both strategies below, the result is the original object itself, so anyone still
        /// holding that reference also sees the changes.
        /// </summary>
        public XmlDocument Synthesis(XmlDocument original, XmlDocument patch)
        {
            if (VerifyDocument(original, patch))
            {
                return SynthesisDocument(original, patch);
            }

            return original;
        }
    }

    public sealed class XmlDbMergeStrategy : XmlMergeStrategy
    {
        protected override bool VerifyDocument(XmlDocument original, XmlDocument patch)
        {
            // Get table name in both file
            string originalTableName = original.SelectSingleNode("/table/@name").Value;
            // Both documents need a root table element with a name attribute; if either is
            // missing, SelectSingleNode returns null and reading Value throws. The comparison is
            // ordinal and case-sensitive.
            string patchTableName = patch.SelectSingleNode("/table/@name").Value;

            return originalTableName.Equals(patchTableName);
        }

        protected override XmlDocument SynthesisDocument(XmlDocument original, XmlDocument patch)
        {
            // Only column elements under /table/add are copied. A single Extension comment goes in
            // before them, and nothing at all is added when there are none.
            XmlNodeList nodeList = patch.SelectNodes("/table/add/column");
            if (nodeList.Count > 0)
            {
                XmlNode commentNode = original.SelectSingleNode("/table");
                Cysalix.Common.Xml.XmlHelper.AddComment("Extension", commentNode);
                foreach (XmlNode node in nodeList)
                {
                    // ImportNode makes a deep copy owned by the original document; a node still
                    // owned by patch could not be appended there.
                    XmlNode newNode = original.ImportNode(node, true);
                    commentNode.AppendChild(newNode);
                }
            }

            return original;
        }
    }

    public sealed class XmlGuiMergeStrategy : XmlMergeStrategy
    {
        private static readonly log4net.ILog logger = log4net.LogManager.GetLogger(typeof(XmlGuiMergeStrategy));

        /// <summary>
        /// The three override sections copy only attributes named here, matched case-sensitively by
        /// string.Equals, so e.g. Label or ref is ignored.
        /// </summary>
        private static readonly string[] PERMIT_COMPONENT_OVERRIDE_ATTRIBUTES =
                               new[]{
                                   "label",
                                   "description",
                                   "width",
                                   "length",
                                   "helpString",
                                   "isEditable",
                                   "columnSpan",
                                   "rowSpan",
                                   "visible",
                                   "eval",
                                   "readOnly",
                                   "text",
                                   "row",
                                   "column",
                                   "forecolor", "forecolor_label"
                                };

        private static string xpath_ReplaceXmlAbsCalc = @"/form/xmlAbsCalc/replace/*";

        protected override bool VerifyDocument(XmlDocument original, XmlDocument patch)
        {
            // Any pair of form documents is accepted; a patch with none of the expected elements
            // leaves the original unchanged.
            return true;
        }


        protected override XmlDocument SynthesisDocument(XmlDocument original, XmlDocument patch)
        {
            XmlNodeList nodeList;

            // Insert Component
            nodeList = patch.SelectNodes(@"/form/insertAfter");
            
            // Each insertAfter element names a component by ref, and its children go after the
            // first component with that ref in document order. A missing ref attribute or an
            // unmatched ref is skipped silently.
            foreach (XmlNode node in nodeList)
            {
                XmlNode refAttr = node.SelectSingleNode("@ref");
                if(refAttr != null)
                {
                    string refValue = refAttr.Value;
                    XmlNode refNode = original.SelectSingleNode(string.Format("//component[@ref='{0}']", refValue));
                    if(refNode != null)
                        insertAfter(refNode, node.ChildNodes);
                }
            }

            // Hide Component
            nodeList = patch.SelectNodes(@"/form/hideComponent");
            foreach (XmlNode node in nodeList)
            {
                XmlNode refAttr = node.SelectSingleNode("@ref");
                if (refAttr != null)
                {
                    string refValue = refAttr.Value;
                    XmlNode refNode = original.SelectSingleNode(string.Format("//component[@ref='{0}']", refValue));
                    if (refNode != null)
                    {
                        // An empty placeholder component goes in before the hidden one and copies
                        // its columnSpan and rowSpan, so it occupies the same cells. E.g. a
                        // component with columnSpan="2" visible="true" gets a placeholder with
                        // control="empty" columnSpan="2", and its own visible becomes false.
                        XmlNode newNode = Cysalix.Common.Xml.XmlHelper.InsertElementBefore(refNode, "component", string.Empty);
                        Cysalix.Common.Xml.XmlHelper.AddAttribute("control", "empty", newNode);

                        bool existsVisibleAttribute = false;
                        foreach (XmlAttribute attr in refNode.Attributes)
                        {
                            if(attr.Name.Equals("visible"))
                            {
                                attr.Value = "false";
                                existsVisibleAttribute = true;
                            }
                            else if (attr.Name.Equals("columnSpan"))
                            {
                                Cysalix.Common.Xml.XmlHelper.AddAttribute("columnSpan", attr.Value, newNode);
                            }
                            else if (attr.Name.Equals("rowSpan"))
                            {
                                Cysalix.Common.Xml.XmlHelper.AddAttribute("rowSpan", attr.Value, newNode);
                            }
                        }

                        // No visible attribute was found in the loop, so one is added with false.
                        if (!existsVisibleAttribute)
                        {
                            Cysalix.Common.Xml.XmlHelper.AddAttribute("visible", "false", refNode);
                        }
                    }
                }
            }

            // Override Control Attribute
            nodeList = patch.SelectNodes(@"/form/overrideComponent");
            foreach (XmlNode node in nodeList)
            {
                XmlNode refAttr = node.SelectSingleNode("@ref");
                if (refAttr != null)
                {
                    string refValue = refAttr.Value;
                    XmlNode refNode = original.SelectSingleNode(string.Format("//component[@ref='{0}']", refValue));
                    if (refNode != null)
                    {
                        foreach (XmlAttribute attr in node.Attributes)
                        {
                            // A permitted attribute overwrites the existing value or is added,
                            // e.g. overrideComponent ref="x" width="200" sets width to 200 on
                            // component x.
                            if(Array.Exists(PERMIT_COMPONENT_OVERRIDE_ATTRIBUTES, attr.Name.Equals))
                            {
                                XmlNode operateAttr = refNode.SelectSingleNode(string.Format("@{0}", attr.Name));
                                if(operateAttr == null)
                                {
                                    Cysalix.Common.Xml.XmlHelper.AddAttribute(attr.Name, attr.Value, refNode); 
                                }
                                else
                                {
                                    operateAttr.Value = attr.Value; 
                                }
                            }
                        }
                    }
                }
            }

            // Override Calculation Attribute
            nodeList = patch.SelectNodes(@"/form/overrideCalculation");
            foreach (XmlNode node in nodeList)
            {
                // Calculations are found by their result attribute rather than ref. Because result
                // is not in the permitted list, it is never rewritten.
                XmlNode refAttr = node.SelectSingleNode("@result");
                if (refAttr != null)
                {
                    string refValue = refAttr.Value;
                    XmlNode refNode = original.SelectSingleNode(string.Format("//calculation[@result='{0}']", refValue));
                    if (refNode != null)
                    {
                        foreach (XmlAttribute attr in node.Attributes)
                        {
                            if (Array.Exists(PERMIT_COMPONENT_OVERRIDE_ATTRIBUTES, attr.Name.Equals))
                            {
                                XmlNode operateAttr = refNode.SelectSingleNode(string.Format("@{0}", attr.Name));
                                if (operateAttr == null)
                                {
                                    Cysalix.Common.Xml.XmlHelper.AddAttribute(attr.Name, attr.Value, refNode);
                                }
                                else
                                {
                                    operateAttr.Value = attr.Value;
                                }
                            }
                        }
                    }
                }
            }

            // Override Lib Control Attribute
            nodeList = patch.SelectNodes(@"/form/overrideControl");
            foreach (XmlNode node in nodeList)
            {
                XmlNode refAttr = node.SelectSingleNode("@ref");
                if (refAttr != null)
                {
                    string refValue = refAttr.Value;
                    // Unlike the two sections above, this matches any element whose ref merely
                    // contains the value, so "name" also matches "customerName". Only the first
                    // match in document order is changed.
                    XmlNode refNode = original.SelectSingleNode(string.Format("//*[contains(@ref,'{0}')]", refValue));
                    if (refNode != null)
                    {
                        foreach (XmlAttribute attr in node.Attributes)
                        {
                            if (Array.Exists(PERMIT_COMPONENT_OVERRIDE_ATTRIBUTES, attr.Name.Equals))
                            {
                                XmlNode operateAttr = refNode.SelectSingleNode(string.Format("@{0}", attr.Name));
                                if (operateAttr == null)
                                {
                                    Cysalix.Common.Xml.XmlHelper.AddAttribute(attr.Name, attr.Value, refNode);
                                }
                                else
                                {
                                    operateAttr.Value = attr.Value;
                                }
                            }
                        }
                    }
                }
            }

            // Add Node
            XmlNode operatePointer = original.SelectSingleNode("/form");
            // Only element children of /form/add are copied, appended at the end of the form root
            // after one Extension comment.
            nodeList = patch.SelectNodes(@"/form/add/*");
            if (nodeList.Count > 0)
            {
                Cysalix.Common.Xml.XmlHelper.AddComment("Extension", operatePointer);
                foreach (XmlNode node in nodeList)
                {
                    XmlNode newNode = original.ImportNode(node, true);
                    operatePointer.AppendChild(newNode);
                }
            }

            nodeList = patch.SelectNodes(xpath_ReplaceXmlAbsCalc);
            foreach (XmlNode node in nodeList)
            {
                // Each element under /form/xmlAbsCalc/replace needs a result attribute; without
                // one the indexer returns null and this line throws outside the try. The old
                // element is searched for anywhere by name and result, but RemoveChild on the form
                // root succeeds only when it is a direct child of /form.
                var resultNameValue = node.Attributes["result"].Value;
                var calcElementName = node.Name;
                XmlNode refOldNode = original.SelectSingleNode(string.Format("//{0}[@result='{1}']", calcElementName, resultNameValue));
                // If no matching old node exists, RemoveChild throws before the form is changed.
                // The error is logged at debug level only.
                try
                {
                    operatePointer.RemoveChild(refOldNode);
                    // The detached old node is cleared of children and attributes. Each
                    // replacement adds its own Extension comment, unlike the single comment in the
                    // Add step. E.g. replace/calc result="total" removes calc[@result='total'] and
                    // appends the copy at the end of the form.
                    refOldNode.RemoveAll();
                    Cysalix.Common.Xml.XmlHelper.AddComment("Extension", operatePointer);
                    XmlNode newNode = original.ImportNode(node, true);
                    operatePointer.AppendChild(newNode);
                }
                catch (Exception emsg)
                { 
                    logger.Debug(emsg.Message,emsg);
                }
            }

            return original;
        }

        private void insertAfter(XmlNode refNode, XmlNodeList nodesToInsert)
        {
            // Each node goes after the one inserted before it, so several children keep their order.
            // ChildNodes also includes text and comment nodes.
            XmlNode insertPoint = refNode;
            foreach (XmlNode node in nodesToInsert)
            {
                // The import uses the component's owner document, so the copies belong to the
                // original even though they come from patch.
                XmlNode newNode = refNode.OwnerDocument.ImportNode(node, true);
                refNode.ParentNode.InsertAfter(newNode, insertPoint);
                insertPoint = newNode;
            }
        }
    }

    public class XmlMerge : IDisposable
    {
        private readonly List<string> _tempFilePathList;

        public XmlMerge()
        {
            _tempFilePathList = new List<string>();
        }

        /// <summary>
        /// Returns null when original is null and returns original when extension is null, without
        /// calling the strategy. Otherwise strategy must be non-null, and the result is whatever
        /// Synthesis returns.
        /// </summary>
        public XmlDocument Merge(XmlDocument original, XmlDocument extension, XmlMergeStrategy strategy)
        {
            if(original == null)
            {
                return null;
            }
            if(extension == null)
            {
                return original;
            }

            var tempDoc = strategy.Synthesis(original, extension);
           
            return tempDoc;
        }

        public void Dispose()
        {
        }
    }
}
