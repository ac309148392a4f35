using System.Collections.ObjectModel;

namespace MyData.GIS.ArcGISEngine
{
    /// <summary>
    /// The themes being configured; the presenters follow its additions and removals.
    /// </summary>
    public class ThemesCollection : ObservableCollection<DetachedThemeInfo>
    {
    }
}
