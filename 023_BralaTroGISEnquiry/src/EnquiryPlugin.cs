/*
 * Registers the Exponare Enquiry plugin by binding its provider, stored product instance and
 * configuration form types.
 */
using System.Windows.Forms;


namespace MyData.GIS.Enquiry
{
    public class EnquiryPlugin : GISBasePlugin<EnquiryProvider, EnquiryProductInstance, EnquiryConfigurationForm>
    {
        public override string ProductName
        {
            get { return "Exponare Enquiry"; }
        }

    }
}
