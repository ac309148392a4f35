using MyData.Components.ApplicationCustomization;

using System;
using System.Windows.Forms;

using Unity;

namespace MyData.SplashScreen
{
    /// <summary>
    /// Drives the splash view and bootstraps services before the main window opens.
    /// </summary>
    public interface ISplashViewPresenter
    {
        /// <summary>
        /// Shows the splashview
        /// </summary>
        /// <returns></returns>
        System.Windows.Forms.Form ShowSplashView();
        
        /// <summary>
        /// Sets the service container for backend purpose that needs to
        /// be notified of the resource locator
        /// </summary>
        IUnityContainer ServiceUnityContainer
        {
            // Read only; the container is handed out after bootstrapping so back-end services can
            // resolve dependencies.
            get;
        }

        /// <summary>
        /// Exposes the formatibity of packages prior to loading the bootstrapper.
        /// </summary>
        IMyDataPackageDescriptor PackageDescriptors
        { 
            // Available before the bootstrapper runs, so package availability can be checked
            // early.
            get; 
        }

        /// <summary>
        /// Fires when the service container is completing preparation and bootstrapping. 
        /// </summary>
        event EventHandler LoadServiceCompleted;
    }
}
