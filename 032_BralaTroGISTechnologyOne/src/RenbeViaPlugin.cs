using DevExpress.Xpo;

namespace MyData.GIS.TechnologyOne
{
    /// <summary>
    /// The Plugin class instantiates and provides access to the Technology One GIS Provider
    /// </summary>
    public class RenbeViaPlugin : GISBasePlugin<RenbeViaProvider, RenbeViaProductInstance, RenbeViaConfigurationForm>
    {
        /// <summary>
        /// Name shown for this product in the host application's provider list.
        /// </summary>
        public override string ProductName
        {
            get { return "Technology One"; }
        }

        public RenbeViaPlugin()
            : base()
        {
        }
    }
}
