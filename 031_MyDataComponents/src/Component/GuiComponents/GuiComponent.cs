/*
 * A tree node for a parsed GUI description: it holds a tag name, a map of raw attribute strings,
 * typed layout and binding properties, and its child nodes. AddChildComponent links each child
 * back to this node before appending it, so the tree can be walked in either direction.
 * AddAttributeData skips null names with a warning and replaces the value for a repeated name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using log4net;

namespace MyData.Components.Component.GuiComponents
{
    public class GuiComponent : IGuiComponent
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(GuiComponent));
        #region declarations

        /// <summary>
        /// Holds raw attribute values keyed by name. AttributeData hands out this same dictionary,
        /// so writes made through it skip the null and duplicate handling in AddAttributeData.
        /// </summary>
        readonly Dictionary<string, string> _attributeData;
        readonly IList<GuiComponent> _components;

        public GuiComponent(string tagName)
        {
            ComponentTag = tagName;
            _attributeData = new Dictionary<string, string>();
            _components = new List<GuiComponent>();
        }

        #endregion
        #region implementation


        public IEnumerable<string> AttributesKeys
        {
            // The keys are read lazily from the live dictionary, so each enumeration reflects the
            // attributes present at that moment.
            get { return _attributeData.Select(x => x.Key); }
        }

        public IMetadata Metadata { get; set; }
        public IDictionary<string, string> AttributeData
        {
            get { return _attributeData; }
        }

        public void AddAttributeData(string attribute, string value)
        {
            // A null key would make Dictionary throw, so it is logged and dropped instead. An
            // empty string is not caught here.
            if (attribute == null)
            {
                Logger.Warn(string.Format("3174D0F1-D933-4A93-B551-D4E2F81ED063 attribute can not be empty."));
                return;
            }

            // A repeated name keeps the later value: adding "width"="5" and then "width"="8"
            // leaves "8".
            if (_attributeData.ContainsKey(attribute))
            {
                Logger.Warn(string.Format("7D13738E-7989-4934-AD9F-6E1873C78728 duplicate attribute detected - will use last value instead."));

                _attributeData[attribute] = value;
                return;
            }

            _attributeData.Add(attribute, value);
        }

        public string ComponentTag { get; private set; }

        public GuiComponent ParentComponent { get; set; }

        public string Description { get; set; }

        public int ColumnSpan { get; set; }

        public int RowSpan { get; set; }

        public bool ReadOnly { get; set; }

        public bool Enabled { get; set; }

        public string RefName { get; set; }

        public string DependRefName { get; set; }

        public string Filter { get; set; }

        public IList<GuiComponent> Components
        {
            get { return _components; }
        }

        public void AddChildComponent(GuiComponent component)
        {
            // Null children are rejected before any state changes, so the parent link and the list
            // stay consistent.
            if (component == null)
                throw new ArgumentException("GuiComponent cannot be null", "component");

            // The back-pointer is set before the append so that ParentComponent points at the node
            // whose list holds the child.
            component.ParentComponent = this;

            _components.Add(component);
        }

        #endregion
    }
}
