/*
 * Names the product and plugs the ArcGIS Server provider, product instance and configuration form
 * into the generic GIS plugin base.
 */
using System.Windows.Forms;
using DevExpress.Xpo;
using MyData.GIS;
using log4net;
namespace MyData.GIS.ArcGISServer
{
    public class ArcGISServerPlugin : GISBasePlugin<ArcGISServerProvider, ArcGISServerProductInstance, ArcGISConfigurationForm>
    {
        public override string ProductName
        {
            get { return "ESRI ArcGIS Server"; }
        }
    }
}
