using MyData.Components.Services;
using System.Windows.Forms;

namespace MyData.Components.CategoryConfig.UI
{
    /// <summary>
    /// 
    /// The presenter 
    /// 
    /// </summary>
    public interface ICategoryConfigPresenter
    {
        /// <summary>
        /// One model per category shown in the configuration view.
        /// </summary>
        CategoryConfigModel[] CategoryConfigModels { get; }

        IAssetIDPatternService PatternService { get; }

        IAssetRegisterService AssetRegisterService { get; }

        IMessageService MessageService { get; }

        /// <summary>
        /// Returns the result of the modal dialog shown over the given parent form.
        /// </summary>
        DialogResult ShowView(Form parentForm);

        bool IsSelectedPlugInOfMasterType(string pluginName);

        /// <summary>
        /// Return an array of swronsding services category options available
        /// </summary>
        WebserviceCategoryMode[] WebserviceCategoryModeOptions { get; }

    }
}
