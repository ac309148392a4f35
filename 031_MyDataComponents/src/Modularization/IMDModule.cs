using Cysalix.Common.Modularization;
using DevExpress.XtraBars;
using DevExpress.XtraNavBar;

using System.Windows.Forms;
using DevExpress.XtraLayout;

namespace MyData.Components.Modularization
{
    /// <summary>
    /// Module hooks called by the host to register data stores, navigation, tools and reports.
    /// </summary>
    public interface IMDModule : IModule 
    {
        /// <summary>
        /// Create and register any data storage for asset related information.
        /// </summary>
        void RegisterDataStore();
        void RegisterMainNavPane(NavBarControl mainNavBarControl);
        void RegisterTools();
        /// <summary>
        /// Report menu items are added under the given parent item.
        /// </summary>
        void RegisterReports(ToolStripMenuItem parentMenuItem);
    }
}
