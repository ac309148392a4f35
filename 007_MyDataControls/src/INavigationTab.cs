/*
 * Declares one operation for showing a static tab chosen by an identity string.
 */
namespace MyData.Controls
{
    public interface INavigationTab
    {
        void ShowStaticTab(string tabIdentity);
    }
}
