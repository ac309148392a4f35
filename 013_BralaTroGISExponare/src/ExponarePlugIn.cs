/*
 * Plugs the Exponare provider, product instance and configuration form into the generic GIS plugin
 * base under a fixed product name.
 */
namespace MyData.GIS.Exponare
{
    public class ExponarePlugin : GISBasePlugin<ExponareProvider, ExponareProductInstance, ExponareConfigurationForm>
    {
        public override string ProductName
        {
            get
            {
                return "MapInfo Exponare Public";
            }
        }
    }
}
