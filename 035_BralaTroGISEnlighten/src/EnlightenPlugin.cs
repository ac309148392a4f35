/*
 * Registers the Enlighten integration with the shared GIS plugin base. It binds the provider,
 * persisted instance and configuration form types, and names the product.
 */
namespace MyData.GIS.Enlighten
{
   public class EnlightenPlugin : GISBasePlugin<EnlightenProvider, EnlightenProductInstance, EnlightenConfigurationForm>
    {
         public EnlightenPlugin()
        {}

        public override string ProductName
        {
            get
            {
                return "OpenSpatial Enlighten";
            }
        }
    }
}
