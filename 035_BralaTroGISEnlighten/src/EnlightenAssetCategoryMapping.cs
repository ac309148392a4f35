/*
 * Stores one persistent DevExpress XPO record that ties an asset category name to a column, a
 * layer, a display name and an integration function, and links it to an owning
 * EnlightenProductInstance. Each property setter compares the old and new values, assigns the new
 * one and reports the change to XPO through OnChanged.
 */
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using System.ComponentModel;

namespace MyData.GIS.Enlighten
{
    public class EnlightenAssetCategoryMapping : DevExpress.Xpo.XPObject
    {
        /// <summary>
        /// The association name must match the one on the collection side in
        /// EnlightenProductInstance so XPO pairs the two ends.
        /// </summary>
        [DevExpress.Xpo.Association("EnlightenProductInstance-EnlightenAssetCategoryMappings")]
        public EnlightenProductInstance	productInstance;

        string assetCategoryName ;
        string column ;
        /// <summary>
        /// These three start as empty strings, while assetCategoryName and column start as null
        /// until set.
        /// </summary>
        string instanceName ="";
        string layer ="";
        string integrationFunction = "";
 
        /// <summary>
        /// Without a session argument, XPO binds the object to its default session.
        /// </summary>
        public EnlightenAssetCategoryMapping() { }

        public EnlightenAssetCategoryMapping(DevExpress.Xpo.Session session)
            : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }

        /// <summary>
        /// DisplayName reads and writes the instanceName field but reports changes under the name
        /// "DisplayName".
        /// </summary>
        public string DisplayName
		{
			get
			{
				return instanceName;
			} 
			set
			{
                    string oldvalue = instanceName;
                    // An equal value returns early, so assigning the current value raises no
                    // change notification.
                    if (oldvalue == value) return;
                    instanceName = value;
                    OnChanged("DisplayName", oldvalue, instanceName);
			}

		}
        public string AssetCategoryName 
        {
            get
            {
                return assetCategoryName;
            }
            set
            {
                    string oldvalue = assetCategoryName;
                    if (oldvalue == value) return;
                    assetCategoryName = value;
                    OnChanged("AssetCategoryName", oldvalue, assetCategoryName); 
            }
             
        }
        public string Column 
        {
            get
            {
                return column;
            }
            set
            {
                    string oldvalue = column;
                    if (oldvalue == value) return;
                    column = value;
                    OnChanged("Column", oldvalue, column); 
            }
             
        }

        public string Layer
		{
			get
			{
				return layer;
			} 
			set
			{
                    string oldvalue = layer;
                    if (oldvalue == value) return;
                    layer = value;
                    OnChanged("Layer", oldvalue, layer);
			}

		}

        public string IntegrationFunction
        {
            get
            {
                return integrationFunction;
            }
            set
            {
                // The old value is captured before assignment so OnChanged receives both the
                // previous and the new value.
                string oldvalue = integrationFunction;
                if (oldvalue == value) return;
                integrationFunction = value;
                OnChanged("IntegrationFunction", oldvalue, integrationFunction);
            }

        }
    }
}
