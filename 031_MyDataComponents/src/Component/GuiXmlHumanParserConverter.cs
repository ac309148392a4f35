using System;
using System.Linq;
using System.Xml;
using MyData.Components.Component.GuiComponents;

namespace MyData.Components.Component
{
    /// <summary>
    /// Turns a GUI document written in the human form, where each field is a
    /// <c>&lt;component ref="…" control="…" label="…"/&gt;</c> element, into the form the GUI parser
    /// reads, where each element is named by the control that shows it. The fields of one parent are
    /// laid out in a two-column table panel, each field's label (a label element of the same ref) beside its control.
    /// A document with no component elements is left as it is.
    /// </summary>
    public static class GuiXmlHumanParserConverter
    {
        private const string ComponentTag = "component";

        /// <summary>The GUI format the documents are converted to.</summary>
        public static Version TargetVersion { get; set; }

        public static void Convert(XmlDocument document)
        {
            if (document == null)
                return;

            var parents = document.GetElementsByTagName(ComponentTag).Cast<XmlElement>()
                .Select(component => component.ParentNode).Distinct().ToList();

            foreach (XmlNode parent in parents)
            {
                var panel = document.CreateElement("tablePanel");
                panel.SetAttribute("column", "2");
                parent.InsertBefore(panel, parent.ChildNodes.Cast<XmlNode>().First(node => node.Name == ComponentTag));

                foreach (var component in parent.ChildNodes.Cast<XmlNode>().Where(node => node.Name == ComponentTag).Cast<XmlElement>().ToList())
                {
                    parent.RemoveChild(component);
                    var label = component.GetAttribute("label");
                    var visible = component.GetAttribute("visible");

                    var labelElement = document.CreateElement(LabelGuiControl.XmlTag);
                    labelElement.SetAttribute("text", label);
                    // the tracking builder pairs a label and its control by their one ref
                    if (component.HasAttribute("ref"))
                        labelElement.SetAttribute("ref", component.GetAttribute("ref"));
                    if (visible.Length > 0)
                        labelElement.SetAttribute("visible", visible);
                    panel.AppendChild(labelElement);

                    var control = document.CreateElement(component.GetAttribute("control"));
                    foreach (XmlAttribute attribute in component.Attributes)
                    {
                        if (attribute.Name != "control" && attribute.Name != "label")
                            control.SetAttribute(attribute.Name, attribute.Value);
                    }
                    if (!control.HasAttribute("description") && label.Length > 0)
                        control.SetAttribute("description", label.TrimEnd(':'));
                    foreach (XmlNode child in component.ChildNodes.Cast<XmlNode>().ToList())
                        control.AppendChild(child);
                    panel.AppendChild(control);
                }
            }

            if (TargetVersion != null && document.DocumentElement != null && parents.Count > 0)
                document.DocumentElement.SetAttribute("version", TargetVersion.ToString());
        }
    }
}
