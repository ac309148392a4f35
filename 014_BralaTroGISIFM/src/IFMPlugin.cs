/*
 * Binds the IFM provider, instance and configuration-form types into the generic GIS plugin base
 * and reports a fixed product name.
 */
using log4net;
using System.Windows.Forms;

using MyData.Data;
using MyData.Util;

using DevExpress.Xpo;

namespace MyData.GIS.IFM
{
    public class IFMPlugin : GISBasePlugin<IFMProvider, IFMProductInstance, IFMProductInstanceConfigurationForm>
    {

        public override string ProductName
        {
            get { return "IFM eMap.NET"; }
        }
    }
}
