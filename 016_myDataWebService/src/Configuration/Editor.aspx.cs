/*
 * Drives a configuration page that edits one setting, the path to a global config file, stored
 * through a DataContext keyed by the application's virtual path. Test and Save both call
 * validConfigFileMessage, which checks file access, loads preferences into the preferenceUser
 * field and checks access to the shared folder. Test then shows the loaded connection string and
 * folder. Save persists the path only when the page validators pass and the message equals the
 * success text. Update DB saves first, then opens a connection from the stored connection string
 * and updates the schema. Results reach the user as JavaScript alerts, and Save and Update DB then
 * reload the page through a script redirect.
 */
#region References

using System;
using System.Data.Common;
using myDataWebService.Audit;
using myDataWebService.Services;
using Cysalix.Data.Database.XPO;

#endregion

namespace myDataWebService.Configuration
{
    public partial class Editor : System.Web.UI.Page
    {
        /// <summary>
        /// The success text doubles as a sentinel: callers compare the returned message to it by
        /// exact string equality, so changing it here changes what counts as success.
        /// </summary>
        private const string SuccessLoadFileMessage = "Successfully load config file.";

        private DataContext dataContext;

        private MyData.Components.Preferences.IPreference preferenceUser;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Rebuilt on every request, postbacks included, because page fields do not survive
            // between requests.
            dataContext = new DataContext(System.Web.Hosting.HostingEnvironment.ApplicationVirtualPath);

            // Filling the text box only on the first load keeps what the user typed on postbacks.
            // After a redirect the page loads fresh and shows the saved path.
            if (!IsPostBack)
            {
                getChanges();
            }
            
        }

        #region Save
        protected void saveButton_Click(object sender, EventArgs e)
        {
            var fileReadHelper = new FileAccessHelper();
            var validationMessage = validConfigFileMessage(fileReadHelper, new GlobalConfigFactory(), configFilePath.Text);

            if (!Page.IsValid || !validationMessage.Equals(SuccessLoadFileMessage))
            {
                alert(validationMessage);
                detailDiv.Visible = false;
                return;
            }

            var isSaved = save();

            alert(isSaved ? "Settings saved successfully." : "Settings could not be saved. Please consult the log to identify more details.");
            // The redirect script is registered after the alert script, so the alert appears
            // before navigation reloads the page with the saved value.
            redirect(Request.Url);
        }

        private bool save()
        {
            pushChanges();
            return dataContext.Save();
        }
        #endregion

        #region Test
        protected void testButton_Click(object sender, EventArgs e)
        {
            var fileReadHelper = new FileAccessHelper();
            var validationMessage = validConfigFileMessage(fileReadHelper, new GlobalConfigFactory(), configFilePath.Text);

            alert(validationMessage);
            
            if (validationMessage.Equals(SuccessLoadFileMessage))
            {
                showConfigurationDetails();
                return;
            }

            detailDiv.Visible = false;
        }

        private void showConfigurationDetails()
        {
            connStringValue.Text = preferenceUser.ConnectionString;
            sharedDirectoryValue.Text = preferenceUser.SharedDirectoryPath;
            detailDiv.Visible = true;
        }

        public string validConfigFileMessage(IFileAccessHelper helper, GlobalConfigFactory globalconfigFactory, string globalConfigFilePath)
        {
            var fileAccessMessage = helper.CheckFileAccess(globalConfigFilePath);

            if (!string.IsNullOrEmpty(fileAccessMessage))
            {
                return fileAccessMessage;
            }
            
            // Sets the shared preferenceUser field as a side effect. showConfigurationDetails
            // reads that field, so it works only after this line has run in the same request.
            preferenceUser = globalconfigFactory.CreatePreferenceUser(globalConfigFilePath);
            var folderAccessMessage = helper.CheckFolderAccessPermission(preferenceUser.SharedDirectoryPath);
                    
            // Only a null folder result counts as success; any other string, including an empty
            // one, is returned as the message.
            return folderAccessMessage ?? SuccessLoadFileMessage;
        }
        #endregion

        #region Control -> Model, Model -> Controls
        private void pushChanges()
        {
            dataContext.Data.ConfigFilePath = configFilePath.Text;
        }

        private void getChanges()
        {
            configFilePath.Text = dataContext.Data.ConfigFilePath;
        }
        #endregion

        #region Modals and Redirects (Client-side stuff)
        private void redirect(Uri uri)
        {
            var script = string.Format("window.location = '{0}';", escapeInvalidChar(uri.AbsoluteUri));
            // A fresh Guid as the key keeps each block distinct, since ASP.NET keeps only one
            // script block per type and key pair.
            ClientScript.RegisterClientScriptBlock(GetType(), Guid.NewGuid().ToString(), script, addScriptTags: true);
        }

        private void alert(string message)
        {
            var escaped = escapeInvalidChar(message);

            var script = string.Format("alert('{0}');", escaped);
            ClientScript.RegisterClientScriptBlock(GetType(), Guid.NewGuid().ToString(), script, addScriptTags: true);
        }

        private string escapeInvalidChar(string message)
        {
            // Backslashes are doubled first so that the backslashes added by the later
            // replacements are not doubled again; for example, it's becomes it\'s inside the
            // single-quoted alert string.
            message = message.Replace(@"\", @"\\");
            message = message.Replace("'", @"\'");
            // Line feeds become the \n escape and carriage returns are dropped, so a message with
            // a CRLF line break shows as two lines without breaking the script literal.
            message = message.Replace(Convert.ToChar(0x000A).ToString(), "\\n");
            message = message.Replace(Convert.ToChar(0x000D).ToString(), "");

            return message;
        }
        #endregion

        protected void updateDBButton_Click(object sender, EventArgs e)
        {
            // Pushes the typed path into the model and persists it first. The returned flag is not
            // checked, so the alert reports only the schema update.
            save();
            alert(updateDB());
            redirect(Request.Url);
        }

        private string updateDB()
        {
            try
            {
                DbProviderFactory providerFactory = DbProviderFactories.GetFactory(ConfigurationService.DBProvider);
                using (DbConnection connection = providerFactory.CreateConnection())
                {
                    connection.ConnectionString = dataContext.Data.ConnectionString;
                    connection.Open();
                    // Updates the schema for the persistent types in the assembly that holds
                    // Audit.Action.
                    XpoUtilities.UpdateDatabaseSchema(connection, typeof(Audit.Action).Assembly);

                    return "Update successful.";
                }
            }
            catch (Exception ex)
            {
                // Any failure, from provider lookup to schema update, comes back as its message
                // text and is shown in the alert.
                return ex.Message;
            }
        }
    }
}
