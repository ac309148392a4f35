/*
 * A persisted map layer record holding a name plus enabled and selected flags, with each setter
 * notifying XPO only on a real change. Each layer belongs to at most one MapInfoAssetViewState
 * through the "MapInfoAssetViewState-Layer" association. TableColumns is an in-memory list of
 * column names kept alongside the record and never stored.
 */
using System.Collections.Generic;
using DevExpress.Xpo;

namespace MyData.GIS.MapXtreme
{
    public class MapInfoLayer : XPObject
    {
        private string layerName;

        private bool isSelected;

        /// <summary>
        /// This is the layer's end of its owning view state's MapInfoAssetViewStateLayers
        /// collection. As a public field, assigning it directly raises no change notification.
        /// </summary>
        [Association("MapInfoAssetViewState-Layer")]
        public MapInfoAssetViewState mapInfoAssetViewState;

        /// <summary>
        /// Layers start enabled, while isSelected starts false.
        /// </summary>
        private bool enabled = true;

        /// <summary>
        /// The initialiser runs on every construction, so a layer always begins with an empty list
        /// rather than null, including one built through the Session constructor.
        /// </summary>
        private List<string> tableColumns = new List<string>();

        public MapInfoLayer()
        {
        }

        public MapInfoLayer(Session session)
            : base(session)
        {
        }

        /// <summary>
        /// The list is not saved to the database. The setter swaps the list reference without
        /// calling OnChanged, and assigning null makes the getter return null.
        /// </summary>
        [NonPersistentAttribute]
        public List<string> TableColumns
        {
            get
            {
                return tableColumns;
            }
            set
            {
                tableColumns = value;
            }
        }

        public string Name
        {
            get
            {
                return layerName;
            }
            set
            {
                string oldLayerName = layerName;
                // Setting the same name again is ignored, and any different name is reported to
                // XPO under "Name".
                if (oldLayerName == value)
                    return;
                layerName = value;
                OnChanged("Name", oldLayerName, layerName);
            }
        }

        public bool Enabled
        {
            get
            {
                return enabled;
            }
            set
            {
                bool old = enabled;
                // Toggling to the value already held does nothing, so only a real flip raises the
                // "Enabled" notification.
                if (old == value)
                    return;
                enabled = value;
                OnChanged("Enabled", old, enabled);
            }
        }

        public bool IsSelected
        {
            get
            {
                return isSelected;
            }
            set
            {
                bool old = isSelected;
                if (old == value)
                    return;
                isSelected = value;
                OnChanged("IsSelected", old, isSelected);
            }
        }
    }
}
