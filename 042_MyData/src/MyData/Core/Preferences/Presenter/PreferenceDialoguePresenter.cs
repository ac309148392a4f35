/*
 * Drives the preferences dialog: it wraps the given preferences in a model, shows the dialog
 * modally, and saves only when the user confirms with OK. Saving first rebuilds the main
 * connection string from the model's separate fields and clears OLAP credentials under Windows
 * authentication, then asks the model to persist. Helper methods open file and folder pickers that
 * write choices into the model. Factory properties build database and SSAS services from current
 * model values. LoadPreferences restores the global configuration path captured at construction
 * and reloads when it was changed.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using Cysalix.Data.Database;
using MyData.Components.Services.SSASReporting;
using MyData.Components.Services.SSASReporting.Implementation;
using MyData.Components.Services.SSASReporting.Interfaces;
using MyData.Core.Preferences.Model;
using MyData.Core.Preferences.View;

namespace MyData.Core.Preferences.Presenter
{
    public class PreferenceDialoguePresenter : IPreferenceDialoguePresenter
    {
        private readonly IPreferenceDialogueModel _model;
        private ISSASService _ssasService;
        private readonly string originalGlobalConfigPath;

        public PreferenceDialoguePresenter(Preference preferenceData)
        {
            
            // A null preference is replaced by PreferenceEmpty, so _model is never null after
            // construction.
            _model = preferenceData != null ? new PreferenceDialogueModel(preferenceData) : new PreferenceDialogueModel(new PreferenceEmpty());
            // Captured at construction so LoadPreferences can restore the path if the dialog
            // changed it.
            originalGlobalConfigPath = _model.GlobalConfigPath;
        }

        public DialogResult LoadUIDialog(IWin32Window parentForm)
        {
            DialogResult retDialogResult;
            using (PreferenceDialog preferenceDialog = new PreferenceDialog(this))
            {
                retDialogResult = preferenceDialog.ShowDialog(parentForm);

                // Only OK runs the save step; on any other result, edits the pass-through setters
                // already made to storage stay in memory but are not persisted by this method.
                if (retDialogResult == DialogResult.OK)
                {
                    SavePreferenceData();
                }
            }

            return retDialogResult;
        }

        public ISSASService SsasService
        {
            get
            {
                // Each read builds a new service from the current server and catalog, so dialog
                // edits are picked up; the field only keeps the latest instance.
                return _ssasService = new SSASService()
                                          {
                                              ServerName = _model.SSASServerName,
                                              Catalog = _model.SSASCatalog,
                                              CubeName = SSASServiceConstants.BASE_CUBE_NAME
                                          };
            }
        }

        public IDatabaseService MyDataDatabaseService
        {
            get
            {
                // Uses the stored ConnectionString, which reflects edits to the MyData_ fields
                // only after SavePreferenceData has rebuilt it.
                return (new DatabaseServiceFactory(_model.ConnectionString)).DatabaseService;
            }
        }

        public IDatabaseService SSAS_DS_DatabaseService
        {
            get
            {
                // The data source is the SSAS server name, which the SSASServerName setter keeps
                // equal to OLAP_DS_ServerName; credentials are added only for SQL authentication.
                SqlConnectionStringBuilder myDataConnection = new SqlConnectionStringBuilder() { DataSource = _model.SSASServerName, InitialCatalog = _model.OLAP_DS_Catalog, IntegratedSecurity = _model.OLAP_DS_Security };
                if (!myDataConnection.IntegratedSecurity)
                {
                    myDataConnection.UserID = _model.OLAP_DS_UserName;
                    myDataConnection.Password = _model.OLAP_DS_UserPassword;
                }
                return (new DatabaseServiceFactory(myDataConnection.ConnectionString)).DatabaseService;
            }
        }

        public IPreferenceDialogueModel Model
        {
            get
            {
                return _model;
            }
        }

        public void SetCatalog_DBFileName(IWin32Window parentForm)
        {
            using (FileDialog fileDialog = new OpenFileDialog())
            {
                fileDialog.Filter = "Database File (*.MDF)|*.MDF|All files (*.*)|*.*";
                if (fileDialog.ShowDialog(parentForm) == DialogResult.OK)
                {
                    _model.MyData_Catalog_DBFileName = fileDialog.FileName;
                }
            }
        }

        public void SetSharedDirectory(IWin32Window parentForm)
        {
            using (var dialog = new FolderBrowserDialog())
            {
                dialog.Description = "Choose MyData Default Shared Directory:";
                dialog.ShowNewFolderButton = true;
    
                if (dialog.ShowDialog(parentForm) == DialogResult.OK)
                {
                    _model.DefaultSharedDirectoryPath = dialog.SelectedPath;
                    
                }
            }
        }

        public string SetCouncilLogo(IWin32Window parentForm)
        {
            string message = string.Empty;
            using (FileDialog fileDialog = new OpenFileDialog())
            {
                fileDialog.Filter = "Image Files(*.BMP;*.JPG;*.GIF)|*.BMP;*.JPG;*.GIF|All files (*.*)|*.*";
                if (fileDialog.ShowDialog(parentForm) == DialogResult.OK)
                {
                    message = _model.SetCouncilLogo(fileDialog.FileName);
                }
            }
            return message;
        }

        public void LoadPreferences()
        {
            // Example: with original path A and current path B, compared ignoring case, the path
            // is set back to A and storage reloads; when they match or no original path was
            // recorded, nothing happens.
            if (!string.IsNullOrEmpty(originalGlobalConfigPath) && !_model.GlobalConfigPath.Equals(originalGlobalConfigPath, StringComparison.InvariantCultureIgnoreCase))
            {
                _model.GlobalConfigPath = originalGlobalConfigPath;
                _model.LoadPreferences();
            }
            
        }

        private void SavePreferenceData()
        {
            if (_model != null)
            {
                
                // Must run before the model saves, since the MyData_ fields are not stored any
                // other way.
                _model.ConnectionString = CreateConnectionString();

                if (_model.OLAP_DS_Security_Index == 0)
                {
                    // Under Windows authentication for the OLAP data source, leftover SQL
                    // credentials are cleared so they are not saved.
                    _model.OLAP_DS_UserName = string.Empty;
                    _model.OLAP_DS_UserPassword = string.Empty;
                }

                _model.SavePreferenceData();
            }
        }

        private string CreateConnectionString()
        {
            SqlConnectionStringBuilder myDataConnection = new SqlConnectionStringBuilder();
            
            myDataConnection.DataSource = _model.MyData_ServerName;

            //If cataloge Name is Empty then the connection will be considered as DB File
            if (string.IsNullOrEmpty(_model.MyData_Catalog))
            {
                // The choice between file and catalog depends only on whether a catalog name is
                // set; MyData_Selected_DB_Option is not read here. Example: server srv, an empty
                // catalog, file db.mdf and index 0 yield a string with that data source, the
                // attached file and integrated security.
                myDataConnection.AttachDBFilename = _model.MyData_Catalog_DBFileName;
            }
            else
            {
                myDataConnection.InitialCatalog = _model.MyData_Catalog;
            }

            myDataConnection.IntegratedSecurity = _model.MyData_Security_Index == 0 ? true : false; //0 means Windows auth; 1 means SQL Authentication;
            
            // User ID and password are written only for SQL authentication, that is, any non-zero
            // index.
            if (!myDataConnection.IntegratedSecurity)
            {
                myDataConnection.UserID = _model.MyData_UserName;
                myDataConnection.Password = _model.MyData_UserPassword;
            }

            return myDataConnection.ConnectionString;
        }
    }
}
