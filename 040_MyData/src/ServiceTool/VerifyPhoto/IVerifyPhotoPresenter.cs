/*
 * Declares a presenter that holds a current and an empty photo status view model, and refreshes
 * them while reporting through a progress view.
 */
namespace MyData.ServiceTool.VerifyPhoto
{
    /// <summary>
    /// Interface to Verify Photo Presenter
    /// </summary>
    public interface IVerifyPhotoPresenter
    {
        PhotoStatusViewModel ViewModel
        {
            get;
        }

        PhotoStatusViewModel EmptyViewModel
        {
            get;
        }

        void RefreshViewModel(IProgressView view);
    }        
}
