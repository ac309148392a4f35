/*
 * Describes a presenter that builds a control, optionally for a navigation tab, and refreshes data
 * or counts collection items for an asset category and internal id.
 */
using System.Collections.Generic;
using System.Windows.Forms;
namespace MyData.Controls.InjectionControls
{
    public interface IPrivateInjectionControlPresenter
    {
        string ParentContainerIdentifier { get; }
        Control CreateControl(INavigationTab navigationTab = null);
        void RefreshData(string assetCategory, int internalId);
        Dictionary<string, int> CheckNoofItemsinCollections(string assetCategory, int internalId);
    }
}
