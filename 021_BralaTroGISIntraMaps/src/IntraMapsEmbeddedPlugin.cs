namespace MyData.GIS.IntraMaps
{
    /// <summary>
    /// Binds the provider, persisted instance and configuration form of the embedded IntraMaps map.
    /// </summary>
    public class IntraMapsEmbeddedPlugin : GISBasePlugin<IntraMapsEmbeddedProvider, IntraMapsEmbeddedProductInstance, IntraMapsEmbeddedConfigurationForm>
    {
        public override string ProductName
        {
            get { return "DMS IntraMaps"; }
        }
    }
}
