using System;
using System.Windows.Forms;

using MyData.Components.Security.ConfigControl;
using MyData.Components.Security.LoginControl;

using Unity;

using System.Collections.Generic;

namespace MyData.SplashScreen
{
    /// <summary>
    /// Splash form shown at startup; it handles configuration selection followed by sign-in.
    /// </summary>
    public interface ISplashView
    {
        /// <summary>
        /// Property to hold the application title
        /// </summary>
        string ApplicationName 
        { 
            get; 
            set; 
        }

        /// <summary>
        /// Property to hold the status information
        /// </summary>
        string StatusText 
        {
            get;
            set;
        }

        /// <summary>
        /// Property to hold the license information
        /// </summary>
        string LicenseInfo 
        { 
            get;
            set;
        }

        /// <summary>
        /// Property to indicate if the athentication is done
        /// </summary>
        bool IsLoadCompletedSuccess 
        { 
            // Set once both configuration loading and sign-in have finished, so the caller knows
            // whether to continue.
            get;
            set;
        }
        
        #region Load Configuration
        /// <summary>
        /// Loads the configuration datasource
        /// </summary>
        /// <param name="configurations"></param>
        /// <param name="defaultConfiguration"></param>
        void LoadConfigurations(IEnumerable<ConfigurationInfo> configurations, ConfigurationInfo defaultConfiguration);

        /// <summary>
        /// Loads the authentication panel. The most recently logged in 
        /// user name is supplied by same.
        /// </summary>
        /// <param name="recentUser">Most recently used user name</param>
        void LoadAuthenticationDialog(string recentUser);

        /// <summary>
        /// Changes the visibility of license info panel
        /// </summary>
        /// <param name="isVisible"></param>
        void ToggleVisiblityOfLicenseInfo(bool isVisible);

        /// <summary>
        /// Sets the licensee information to the default information label
        /// </summary>
        /// <param name="info"></param>
        void SetLicenseeInformation(string info);

        /// <summary>
        /// Toggles the back button for selecting new configuration file
        /// </summary>
        /// <param name="selectedConfigurationFile"></param>
        void ShowStatusBoxWithBackButton(string selectedConfigurationFile);
        
        /// <summary>
        /// Changes the image that indicated the selected configuration file
        /// </summary>
        /// <param name="isError"></param>
        /// <param name="selectedConfigurationFile"></param>
        void ChangeConfigFileControlImage(bool isError, string selectedConfigurationFile);

        /// <summary>
        /// Adds the exception data to the first exception in chain
        /// </summary>
        /// <param name="exceptionObj"></param>
        void AddFirstOnlyExceptionDetails(Exception exceptionObj);

        /// <summary>
        /// Removes the content in the status info box (status richtextbox)
        /// </summary>
        void ResetStatusBoxContent();

        /// <summary>
        /// Set back the status image box to default image 
        /// ("include" image)
        /// </summary>
        void RestoreConfigImageStatus();

        /// <summary>
        /// Fires when the add configuration button is clicked
        /// </summary>
        event ConfigurationFileHandler ConfigurationFileAdded;

        /// <summary>
        /// Fires when the remove configuration button is clicked
        /// </summary>
        event ConfigurationFileHandler ConfigurationFileRemoved;

        /// <summary>
        /// Fires when the configuration file is double clicked in the 
        /// configuration filename panel
        /// </summary>
        event ConfigurationFileHandler ConfigurationFileSelected;

        /// <summary>
        /// Shows the main configuration panel
        /// </summary>
        void ShowConfigSelectionScreen();

        /// <summary>
        /// Sets the state of the close button
        /// </summary>
        /// <param name="isEnabled"></param>
        void DisableCloseButton(bool isEnabled);
        #endregion

        #region Load Security
        /// <summary>
        /// Fires when the login is attempted using username and password
        /// </summary>
        event LoginEventHandler AttemptLogin;

        /// <summary>
        /// Fires when back button is clicked in the authentication panel
        /// </summary>
        event EventHandler AttemptLoginCancel;

        /// <summary>
        /// Changes the string based on the validity of the user
        /// </summary>
        /// <param name="isUserValid">Whether the user is valid</param>
        void SetValidateUserState(bool isUserValid);
        #endregion

        /// <summary>
        /// Returns the form so the caller can keep a reference to it and close it later.
        /// </summary>
        System.Windows.Forms.Form ShowForm();
        System.Windows.Forms.DialogResult CloseForm();
        /// <summary>
        /// isUserValid chooses how the status box is presented.
        /// </summary>
        void ShowStatusBox(Boolean isUserValid);

        /// <summary>
        /// Enables/disables the close button on the formbox control, from authentication screen.
        /// </summary>
        /// <param name="isEnable">If true, then enables the button, else disables.</param>
        void ToggleEditiblityOfCloseButton(bool isEnable);

        /// <summary>
        /// A locked configuration stops the user from changing the selection.
        /// </summary>
        void SetConfigurationLock(bool isConfigurationLocked);

        /// <summary>
        /// Takes the same lock flag as SetConfigurationLock.
        /// </summary>
        void SetProtocolHandler(bool isConfigurationLocked);

        /// <summary>
        /// Allows sign-in to be skipped for this configuration.
        /// </summary>
        void SetConfigurationAutoLogin(bool allowAutoLogin);
    }
}
