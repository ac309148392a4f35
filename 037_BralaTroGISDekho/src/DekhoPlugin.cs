/*
 * Plugs the Dekho provider, stored instance and configuration form types into the generic GIS
 * plugin base, and reports the product name.
 */
using MyData.GIS;

namespace MyData.GIS.Dekho
{
    public class DekhoPlugin : GISBasePlugin<DekhoProvider, DekhoProductInstance, DekhoConfigurationForm>
    {
        public override string ProductName
        {
            get
            {
                return ("ESRI Dekho");
            }
        }
    }
}
