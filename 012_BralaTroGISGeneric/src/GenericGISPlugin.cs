/*
 * Binds the generic provider, product instance and configuration form to the GIS plugin base under
 * a fixed product name.
 */
#region Using Directives

using MyData.GIS;

#endregion

namespace MyData.GIS.Generic
{
    public class GenericGISPlugin : GISBasePlugin<GenericGISProvider, GenericGISProductInstance, GenericConfigurationForm>
    {
        public override string ProductName
        {
            get { return "bralaTro Connect"; }
        }
    }
}
