/*
 * Declares a presenter that shows its form under a parent window. It exposes asset register,
 * message and navigation services and returns a DataTable from GetCommonTable.
 */
using MyData.Components.OpenAllCategories;
using System.Windows.Forms;
using MyData.Components.Services;
using System.Data;

namespace MyData.Components.OpenAllCategories
{
    /// <summary>
    /// Interface for OpenAllCategoriesPresenter
    /// </summary>
    public interface IOpenAllCategoriesPresenter
    {
        void showForm(IWin32Window parent);
        IAssetRegisterService PresenterAssetRegisterService { get; }
        IMessageService PresenterMessageService { get; }
        IAssetNavigationService PresenterAssetNavigationService { get; }
        DataTable GetCommonTable();
    }
}
