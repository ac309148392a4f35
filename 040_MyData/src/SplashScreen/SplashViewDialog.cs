/*
 * A fixed-size form that shows one content control at a time in contentPanel. The choices are the
 * configuration chooser, the login control, or a status panel with the chosen file, its status
 * text and a back button. Callers drive it through ISplashView: the events of the configuration
 * and login controls are raised again as this form's events, and the methods switch the content
 * and update status, images and buttons. In About mode the constructor shows no content, so only
 * the logo, name, licensee and OK appear.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Cysalix.Common.ApplicationCustomization;
using MyData.Components.Security.ConfigControl;
using MyData.Components.Security.LoginControl;
using MyData.Components.Security.StatusControl;

namespace MyData.SplashScreen
{
    /// <summary>
    /// The start screen: the application's logo and name, the licensee, then either the
    /// configuration file choice, the status of the services being loaded (with a back button), or
    /// the sign-in. Opened as the About box, it shows the logo, name and licensee only.
    /// </summary>
    public class SplashViewDialog : Form, ISplashView
    {
        private readonly PictureBox logoPictureBox = new PictureBox();
        private readonly Label applicationNameLabel = new Label();
        private readonly Label licenseInfoLabel = new Label();
        private readonly Panel contentPanel = new Panel();
        private readonly ConfigurationControl configurationControl = new ConfigurationControl();
        private readonly Components.Security.LoginControl.LoginControl loginControl = new Components.Security.LoginControl.LoginControl();
        private readonly Panel statusPanel = new Panel();
        private readonly PictureBox configFilePictureBox = new PictureBox();
        private readonly Label configFileLabel = new Label();
        private readonly StatusTextControl statusTextControl = new StatusTextControl();
        private readonly Button backButton = new Button();
        private readonly Button closeButton = new Button();
        /// <summary>
        /// Set by the first exception reported after a reset. While set, later reports are ignored.
        /// </summary>
        private Exception firstException;

        public SplashViewDialog(IApplicationResourceDescriptor applicationResourceDescriptor, bool isAboutBox)
        {
            // Without a descriptor, the title and name label fall back to a fixed name, and no
            // logo or icon is set.
            Text = applicationResourceDescriptor != null ? applicationResourceDescriptor.ApplicationName : "myData";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(640, 420);

            // Positions are absolute within the 640 by 420 client area; contentPanel takes the
            // middle band.
            logoPictureBox.SetBounds(12, 12, 180, 90);
            logoPictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            if (applicationResourceDescriptor != null)
            {
                logoPictureBox.Image = applicationResourceDescriptor.ApplicationLogo;
                Icon = applicationResourceDescriptor.SystemIcon;
            }
            applicationNameLabel.SetBounds(204, 24, 420, 30);
            applicationNameLabel.Font = new Font(Font.FontFamily, 14f, FontStyle.Bold);
            applicationNameLabel.Text = Text;
            licenseInfoLabel.SetBounds(204, 60, 420, 24);
            // The licensee label stays hidden until SetLicenseeInformation gets non-empty text or
            // ToggleVisiblityOfLicenseInfo shows it.
            licenseInfoLabel.Visible = false;

            contentPanel.SetBounds(12, 110, 616, 260);
            configurationControl.Dock = DockStyle.Fill;
            loginControl.Dock = DockStyle.Fill;
            statusPanel.Dock = DockStyle.Fill;
            configFilePictureBox.SetBounds(0, 0, 32, 32);
            configFilePictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            configFileLabel.SetBounds(40, 8, 500, 20);
            statusTextControl.SetBounds(0, 40, 616, 180);
            statusTextControl.TogglebackVisiblityOfBackButton(false); // no error summary; the back button is the dialog's own, below
            backButton.SetBounds(0, 228, 90, 28);
            backButton.Text = "Back";
            // Back returns to the configuration chooser, with its layout reset.
            backButton.Click += (sender, e) => ShowConfigSelectionScreen();
            statusPanel.Controls.AddRange(new Control[] { configFilePictureBox, configFileLabel, statusTextControl, backButton });

            closeButton.SetBounds(538, 380, 90, 28);
            closeButton.Text = isAboutBox ? "OK" : "Close";
            closeButton.Click += (sender, e) => CloseForm();
            // As the CancelButton, Close is also clicked by pressing Esc.
            CancelButton = closeButton;

            Controls.AddRange(new Control[] { logoPictureBox, applicationNameLabel, licenseInfoLabel, contentPanel, closeButton });

            // Each control event is passed on only if something subscribes to this form's matching
            // event. With no subscriber it is dropped.
            configurationControl.ConfigurationFileAdded += path => { if (ConfigurationFileAdded != null) ConfigurationFileAdded(path); };
            configurationControl.ConfigurationFileRemoved += path => { if (ConfigurationFileRemoved != null) ConfigurationFileRemoved(path); };
            configurationControl.ConfigurationFileSelected += path => { if (ConfigurationFileSelected != null) ConfigurationFileSelected(path); };
            loginControl.LoginButtonClicked += (username, password) => { if (AttemptLogin != null) AttemptLogin(username, password); };
            // The cancel event is passed on with this form as sender, not the login control.
            loginControl.CancelButtonClicked += (sender, e) => { if (AttemptLoginCancel != null) AttemptLoginCancel(this, e); };

            // In About mode this is skipped, so contentPanel stays empty.
            if (!isAboutBox)
            {
                ShowConfigSelectionScreen();
            }
        }

        public string ApplicationName
        {
            get { return applicationNameLabel.Text; }
            set { applicationNameLabel.Text = value; }
        }

        public string StatusText
        {
            get { return statusTextControl.StatusText; }
            set
            {
                statusTextControl.StatusText = value;
                // Refresh repaints at once rather than waiting for the message loop, so text set
                // during work on the UI thread still appears.
                statusTextControl.Refresh();
            }
        }

        public string LicenseInfo
        {
            get { return licenseInfoLabel.Text; }
            set { licenseInfoLabel.Text = value; }
        }

        /// <summary>
        /// This form never reads the flag; it only keeps what callers set.
        /// </summary>
        public bool IsLoadCompletedSuccess { get; set; }

        public event ConfigurationFileHandler ConfigurationFileAdded;
        public event ConfigurationFileHandler ConfigurationFileRemoved;
        public event ConfigurationFileHandler ConfigurationFileSelected;
        public event LoginEventHandler AttemptLogin;
        public event EventHandler AttemptLoginCancel;

        public void LoadConfigurations(IEnumerable<ConfigurationInfo> configurations, ConfigurationInfo defaultConfiguration)
        {
            configurationControl.LoadConfigurations(configurations, defaultConfiguration);
        }

        public void LoadAuthenticationDialog(string recentUser)
        {
            // The login control is put in place before the user name is filled and focus is
            // requested.
            ShowContent(loginControl);
            loginControl.SetUserName(recentUser);
            loginControl.SetFocusOnceControlLoaded();
        }

        public void ToggleVisiblityOfLicenseInfo(bool isVisible)
        {
            licenseInfoLabel.Visible = isVisible;
        }

        public void SetLicenseeInformation(string info)
        {
            LicenseInfo = info;
            // Null or empty text hides the licensee label; any other text shows it.
            ToggleVisiblityOfLicenseInfo(!string.IsNullOrEmpty(info));
        }

        public void ShowStatusBoxWithBackButton(string selectedConfigurationFile)
        {
            configFileLabel.Text = selectedConfigurationFile;
            // Showing the status for a chosen file always offers the back button.
            backButton.Visible = true;
            ShowContent(statusPanel);
        }

        public void ChangeConfigFileControlImage(bool isError, string selectedConfigurationFile)
        {
            configurationControl.ChangeSelectedConfigFileImage(isError, selectedConfigurationFile);
            // Each call makes a new bitmap from the system icon.
            configFilePictureBox.Image = isError ? SystemIcons.Error.ToBitmap() : SystemIcons.Information.ToBitmap();
        }

        public void AddFirstOnlyExceptionDetails(Exception exceptionObj)
        {
            // Only the first failure of a load is reported; what follows from it adds nothing.
            if (firstException != null) return;
            firstException = exceptionObj;
            // Trace: messages "A", "A " and "B" down the inner chain pass "A" and then "B" to
            // StatusText. The second is skipped because it equals "A" once trimmed.
            string previous = null;
            for (Exception exception = exceptionObj; exception != null; exception = exception.InnerException)
            {
                // an inner exception often repeats its outer one's message
                string message = exception.Message.Trim();
                // Only back-to-back repeats are skipped; "A", "B", "A" would pass all three.
                if (message != previous) StatusText = message;
                previous = message;
            }
        }

        public void ResetStatusBoxContent()
        {
            // Clearing the stored exception lets the next failure be reported.
            firstException = null;
            statusTextControl.ResetStatusContent();
        }

        public void RestoreConfigImageStatus()
        {
            configurationControl.ResetConfigFileImage();
            // The status panel's picture is cleared together with the chooser's image.
            configFilePictureBox.Image = null;
        }

        public void ShowConfigSelectionScreen()
        {
            // every slot and the + again, as they were before a configuration was chosen
            configurationControl.ResetLayout();
            ShowContent(configurationControl);
        }

        /// <summary>
        /// The argument is assigned as it is: true enables Close and false disables it.
        /// </summary>
        public void DisableCloseButton(bool isEnabled)
        {
            closeButton.Enabled = isEnabled;
        }

        public void SetValidateUserState(bool isUserValid)
        {
            loginControl.SetControlState(isUserValid);
        }

        /// <summary>
        /// Shows the form without blocking and returns it, so the caller can keep it.
        /// </summary>
        public Form ShowForm()
        {
            Show();
            return this;
        }

        public DialogResult CloseForm()
        {
            Close();
            // Returns the DialogResult the form holds once Close has run.
            return DialogResult;
        }

        public void ShowStatusBox(bool isUserValid)
        {
            // The back button is offered only when the user is not valid, so a failed sign-in can
            // go back to the chooser.
            backButton.Visible = !isUserValid;
            ShowContent(statusPanel);
        }

        public void ToggleEditiblityOfCloseButton(bool isEnable)
        {
            closeButton.Enabled = isEnable;
        }

        public void SetConfigurationLock(bool isConfigurationLocked)
        {
            configurationControl.SetConfigurationLock(isConfigurationLocked);
        }

        /// <summary>
        /// The flag is passed to the configuration control's SetProtocolHandler unchanged.
        /// </summary>
        public void SetProtocolHandler(bool isConfigurationLocked)
        {
            configurationControl.SetProtocolHandler(isConfigurationLocked);
        }

        public void SetConfigurationAutoLogin(bool allowAutoLogin)
        {
            configurationControl.SetConfigurationAutoLogin(allowAutoLogin);
        }

        private void ShowContent(Control content)
        {
            // Showing the control that is already there does nothing. Otherwise Clear removes the
            // old control without disposing it, so the three content controls are reused.
            if (contentPanel.Controls.Count == 1 && contentPanel.Controls[0] == content) return;
            contentPanel.Controls.Clear();
            contentPanel.Controls.Add(content);
        }
    }
}
