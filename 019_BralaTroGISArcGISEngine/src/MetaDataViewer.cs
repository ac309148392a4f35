/*
 * Fills a two-column list with a map layer's properties: InitializeForm resets the list and its
 * columns, then ShowMetadata appends one row per property. Every layer gets rows for its name and
 * visibility. A feature layer that has a feature class also gets the class's alias, its spatial
 * reference name when one is set, and a row for each field.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;

namespace MyData.GIS.ArcGISEngine
{
    /// <summary>
    /// Shows what a map layer is made of: its name and visibility, and for a feature layer its
    /// feature class, spatial reference and fields.
    /// </summary>
    public class MetaDataViewer : XtraForm
    {
        private ListView metadataList;

        public MetaDataViewer()
        {
            this.metadataList = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, Name = "metadataList" };
            this.ClientSize = new System.Drawing.Size(420, 360);
            this.Controls.Add(this.metadataList);
            this.Name = "MetaDataViewer";
        }

        /// <summary>
        /// Starts an empty list of properties and their values.
        /// </summary>
        public void InitializeForm()
        {
            Text = "Layer Metadata";
            // Clear removes the columns as well as the rows, so they are added again here.
            // ShowMetadata relies on this having run first, and it appends to whatever rows are
            // already there.
            metadataList.Clear();
            metadataList.Columns.Add("Property", 140);
            metadataList.Columns.Add("Value", 260);
        }

        public void ShowMetadata(ILayer layer)
        {
            Add("Name", layer.Name);
            Add("Visible", layer.Visible.ToString());
            var featureLayer = layer as IFeatureLayer;
            if (featureLayer == null || featureLayer.FeatureClass == null)
            {
                return;
            }
            IFeatureClass featureClass = featureLayer.FeatureClass;
            Add("Feature Class", featureClass.AliasName);
            var geoDataset = featureClass as IGeoDataset;
            if (geoDataset != null && geoDataset.SpatialReference != null)
            {
                Add("Spatial Reference", geoDataset.SpatialReference.Name);
            }
            for (int i = 0; i < featureClass.Fields.FieldCount; i++)
            {
                IField field = featureClass.Fields.get_Field(i);
                // A field whose alias differs is shown with both; for example name SHAPE_Len with
                // alias Length gives "SHAPE_Len (Length)".
                Add("Field", field.Name == field.AliasName ? field.Name : field.Name + " (" + field.AliasName + ")");
            }
        }

        private void Add(string property, string value)
        {
            metadataList.Items.Add(new ListViewItem(new[] { property, value }));
        }
    }
}
