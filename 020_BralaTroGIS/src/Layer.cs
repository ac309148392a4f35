using System.Collections.Generic;

namespace MyData.GIS
{
    /// <summary>
    /// Every field must stay serializable for this attribute to hold; strings, bools and
    /// List&lt;string&gt; are.
    /// </summary>
    [System.Serializable]
    public class Layer
    {
        /// <summary>
        /// Strings start empty rather than null, and a new layer is enabled and unselected by
        /// default.
        /// </summary>
        private string layerName = "";
        private string friendlyName = "";
        private string alias = "";
        private bool enabled = true;
        private bool isSelected = false;
        private List<string> tableColumns = new List<string>();

        public List<string> TableColumns
        {
            get { return tableColumns; }
            // Accepts null, which replaces the empty default list.
            set { tableColumns = value; }
        }

        /// <summary>
        /// The name of the layer
        /// </summary>
        public string LayerName
        {
            get { return layerName; }
            set { layerName = value; }
        }

        /// <summary>
        /// The user-friendly name of the layer
        /// </summary>
        public string FriendlyName
        {
            get { return friendlyName; }
            set { friendlyName = value; }
        }

        /// <summary>
        /// The alias of the table name (stored in the database)
        /// </summary>
        public string Alias
        {
            get { return alias; }
            set { alias = value; }
        }

        /// <summary>
        /// Determine if this layer is enabled for loading resources
        /// </summary>
        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; }
        }

        /// <summary>
        /// Determines if this layer has been selected
        /// </summary>
        public bool IsSelected
        {
            get { return isSelected; }
            set { isSelected = value; }
        }

        /// <summary>
        /// Gives LayerName wherever a layer is shown as text, so an unnamed layer shows as an empty
        /// string.
        /// </summary>
        public override string ToString()
        {
            return LayerName;
        }
    }
}
