/*
 * View model behind the preferences dialog, exposing stored preferences as bindable properties
 * that raise change notifications. Most properties pass straight through to the Preference object
 * given at construction, so an edit changes that object at once; SavePreferenceData and
 * LoadPreferences persist or reload it. The main database connection is the exception: the
 * constructor splits the stored connection string into server, catalog, file, authentication and
 * credential fields held only here, and the presenter must recombine them before saving. The
 * council logo image is likewise held only here, loaded from the stored path.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using Cysalix.Data.Database;
using log4net;
using MyData.Components.Preferences;
using Cysalix.Controls.Toolkit;

namespace MyData.Core.Preferences.Model
{
    public class PreferenceDialogueModel: BaseViewDataWrapper, IPreferenceDialogueModel
    {
        /// <summary>
        /// Storage behind the pass-through properties, which read and write it directly so each
        /// edit lands in it at once; writing to disk happens only through SavePreferenceData.
        /// </summary>
        private readonly Preference _preferenceStorage;

        /// <summary>
        /// Decomposed parts of the main connection string, held only in this model; they reach
        /// storage only when the presenter rebuilds ConnectionString from them before saving.
        /// </summary>
        private string _myDataServerName;
        private string _myDataCatalog;
        private string _myDataCatalogDbFileName;
        private string _myDataUserName;
        private string _myDataUserPassword;
        /// <summary>
        /// _selectedDBOption is 1 for a user-instance database file and 0 otherwise;
        /// _selectedAuthentication uses the same 0/1 authentication convention noted at
        /// OLAP_DS_Security.
        /// </summary>
        private int _selectedDBOption;
        private int _selectedAuthentication;

        public PreferenceDialogueModel(Preference preference)
        {
            _preferenceStorage = preference;
            // The stored string is split into the editable fields first; the OLAP index is then
            // derived from the stored flag, true giving 0 and false giving 1.
            SetMyData_Db_values(ConnectionString);
            OLAP_DS_Security_Index = _preferenceStorage.OLAP_DS_Security ? 0 : 1;

            // A saved logo path is reloaded into an image; if loading fails, SetCouncilLogo clears
            // the path in storage and the returned message is discarded here.
            if (!string.IsNullOrEmpty(CouncilLogoPath))
            {
                SetCouncilLogo(CouncilLogoPath);
            }
        }

        private void SetMyData_Db_values(string connectionString)
        {
            // A malformed string makes the SqlConnectionStringBuilder constructor throw, and
            // nothing here catches it.
            if (!string.IsNullOrEmpty(connectionString))
            {
                var myDataConnection = new SqlConnectionStringBuilder(connectionString);
                MyData_ServerName = myDataConnection.DataSource;
                MyData_Catalog = myDataConnection.InitialCatalog;
                // For a user instance the option becomes 1 and the attached file name is kept;
                // otherwise the option is 0 and the file name is blank, even if the string names
                // one.
                MyData_Selected_DB_Option = myDataConnection.UserInstance ? 1 : 0;
                MyData_Catalog_DBFileName = myDataConnection.UserInstance ? myDataConnection.AttachDBFilename : string.Empty;
                // With integrated security the index is 0 and both credential fields are blanked;
                // otherwise the index is 1 and user ID and password are copied. Example: "Data
                // Source=srv;Initial Catalog=db;User ID=u;Password=p" gives server srv, catalog
                // db, option 0, index 1 and user u.
                MyData_Security_Index = myDataConnection.IntegratedSecurity ? 0 : 1;
                MyData_UserName = !myDataConnection.IntegratedSecurity ? myDataConnection.UserID : string.Empty;
                MyData_UserPassword = !myDataConnection.IntegratedSecurity ? myDataConnection.Password : string.Empty;
            }
            else
            {
                // An empty or null string resets every field to its default, which selects the
                // catalog option and Windows authentication.
                MyData_ServerName = string.Empty;
                MyData_Catalog = string.Empty;
                MyData_Selected_DB_Option = 0;
                MyData_Catalog_DBFileName = string.Empty;
                MyData_Security_Index = 0;
                MyData_UserName = string.Empty;
                MyData_UserPassword = string.Empty;
            }
        }

        /// <summary>
        /// Returns an empty string on success or a message to show; a null or empty path returns a
        /// message without touching the current path or image.
        /// </summary>
        public string SetCouncilLogo(string path)
        {
            string message = string.Empty;
            if (string.IsNullOrEmpty(path))
            {
                return "Image path can not be Empty.";
            }
            try
            {
                // The bitmap is created first so that the path is recorded only for a file that
                // actually loaded.
                var image = new Bitmap(path);
                CouncilLogoImage = image;
                CouncilLogoPath = path;
            }
            catch (Exception exception)
            {

                // Any load failure clears both path and image; the fallback text is used only when
                // the exception carries no message.
                CouncilLogoPath = string.Empty;
                CouncilLogoImage = null;
                message = string.IsNullOrEmpty(exception.Message)
                    ? "Error Occured while Loading image.Please check the Image existance and it's format."
                    : exception.Message;
            }
            return message;
        }

        #region Public properties

        /// <summary>
        /// The preference mode used to store the preferences. Preference storage type 
        /// depends on the type of application (user or admin).
        /// </summary>
        public PreferenceMode PreferenceMode
        {
            get
            {
                return _preferenceStorage.PreferenceMode;
            }
        }

        /// <summary>
        /// Save preference data. See <see cref="IPreferenceDialogueModel.SavePreferenceData"/> for details
        /// </summary>
        public void SavePreferenceData()
        {
            if (_preferenceStorage != null)
            {
                // Persists whatever the pass-through setters have written to storage; the MyData_
                // fields are not written here, so the presenter sets ConnectionString before
                // calling this.
                _preferenceStorage.Save();
            }
        }

        /// <summary>
        /// Load previously saved preference data. See <see cref="IPreferenceDialogueModel.LoadPreferences"/> for details
        /// </summary>
        public void LoadPreferences()
        {
            if (_preferenceStorage != null)
            {
                // Reloads storage in place; the pass-through getters then read the reloaded
                // values, but the MyData_ fields and the logo image keep what the constructor
                // derived.
                _preferenceStorage.Load();
            }
        }

        public string GlobalConfigPath
        {
            get { return _preferenceStorage.GlobalConfigPath; }
            set
            {
                // Changing this path alone reloads nothing; the presenter's LoadPreferences
                // restores it and calls Load.
                _preferenceStorage.GlobalConfigPath = value;
                FirePropertyChanged("GlobalConfigPath");
            }
        }
        
        public string SharedDirectoryPath
        {
            get { return _preferenceStorage.SharedDirectoryPath; }
            set
            {
                _preferenceStorage.SharedDirectoryPath = value; 
                FirePropertyChanged("SharedDirectoryPath");
            }
        }

        public  ConnectionMethod ConnectionMethod
        {
            get { return _preferenceStorage.ConnectionMethod; }
            set
            {
                _preferenceStorage.ConnectionMethod = value; 
                FirePropertyChanged("ConnectionMethod");
            }

        }
        public  string ConnectionString
        {
            get { return _preferenceStorage.ConnectionString; }
            set
            {
                _preferenceStorage.ConnectionString = value;
                FirePropertyChanged("ConnectionString");                
            }
        }

        #region MyDataDatabaseProperty
        public string MyData_ServerName
        {
            get { return _myDataServerName; }
            set
            {
                _myDataServerName = value;
                FirePropertyChanged("MyData_ServerName");
            }
        }

        public string MyData_Catalog
        {
            get { return _myDataCatalog; }
            set
            {
                _myDataCatalog = value;
                FirePropertyChanged("MyData_Catalog");
            }
        }

        public int MyData_Selected_DB_Option
        {
            get { return _selectedDBOption; }
            set
            {
                _selectedDBOption = value;
                FirePropertyChanged("MyData_Selected_DB_Option");
            }
        }

        public string MyData_Catalog_DBFileName
        {
            get { return _myDataCatalogDbFileName; }
            set
            {
                _myDataCatalogDbFileName = value;
                FirePropertyChanged("MyData_Catalog_DBFileName");
            }
        }

        public int MyData_Security_Index
        {
            get { return _selectedAuthentication; }
            set
            {
                _selectedAuthentication = value;
                FirePropertyChanged("MyData_Security_Index");
            }
        }

        public string MyData_UserName
        {
            get { return _myDataUserName; }
            set
            {
                _myDataUserName = value;
                FirePropertyChanged("MyData_UserName");
            }
        }

        public string MyData_UserPassword
        {
            get { return _myDataUserPassword; }
            set
            {
                _myDataUserPassword = value;
                FirePropertyChanged("MyData_UserPassword");
            }
        }
        #endregion

        #region SSAS Properties
        public bool IsSSASEnabled
        {
            get { return _preferenceStorage.IsSSASEnabled; }
            set
            {
                _preferenceStorage.IsSSASEnabled = value;                
                FirePropertyChanged("IsSSASEnabled");
            }
        }

        public ConnectionMethod SSASConnectionMethod
        {
            get { return _preferenceStorage.SSASConnectionMethod; }
            set
            {
                _preferenceStorage.SSASConnectionMethod = value;
                FirePropertyChanged("SSASConnectionMethod");
            }
        }

        public string SSASServerName
        {
            get { return _preferenceStorage.SSASServerName; }
            set
            {
                _preferenceStorage.SSASServerName = value;
                FirePropertyChanged("SSASServerName");
                // Setting the SSAS server also sets the OLAP data-source server to the same value
                // and raises its notification; setting OLAP_DS_ServerName directly does not touch
                // the SSAS server.
                OLAP_DS_ServerName = value;
            }
        }

        public string SSASCatalog
        {
            get { return _preferenceStorage.SSASCatalog; }
            set
            {
                _preferenceStorage.SSASCatalog = value;
                FirePropertyChanged("SSASCatalog");
            }
        }

        //Start-OLAP_DS-Connections
        public ConnectionMethod OLAP_DS_ConnectionMethod
        {
            get { return _preferenceStorage.OLAP_DS_ConnectionMethod; }
            set
            {
                _preferenceStorage.OLAP_DS_ConnectionMethod = value;
                FirePropertyChanged("OLAP_DS_ConnectionMethod");
            }
        }
        public string OLAP_DS_ServerName
        {
            get { return _preferenceStorage.OLAP_DS_ServerName; }
            set
            {
                _preferenceStorage.OLAP_DS_ServerName = value;
                FirePropertyChanged("OLAP_DS_ServerName");
            }
        }

        public string OLAP_DS_Catalog
        {
            get { return _preferenceStorage.OLAP_DS_Catalog; }
            set
            {
                _preferenceStorage.OLAP_DS_Catalog = value;
                FirePropertyChanged("OLAP_DS_Catalog");
            }
        }

        private int _OLAP_DS_Security_Index = 0;

        public int OLAP_DS_Security_Index
        {
            get { return _OLAP_DS_Security_Index; }
            set
            {
                // The notification for OLAP_DS_Security is raised too because the flag that setter
                // stores is derived from this index.
                _OLAP_DS_Security_Index = value;
                FirePropertyChanged("OLAP_DS_Security_Index");
                FirePropertyChanged("OLAP_DS_Security");
            }
        }

        public bool OLAP_DS_Security
        {
            get { return _preferenceStorage.OLAP_DS_Security; }
            set
            {
                // The assigned value is replaced by one derived from OLAP_DS_Security_Index, so
                // index 0 stores true and any other index stores false, whatever the caller
                // passes.
                value = _OLAP_DS_Security_Index == 0 ? true : false; //0 means Windows auth; 1 means SQL Authentication;
                _preferenceStorage.OLAP_DS_Security = value;
                FirePropertyChanged("OLAP_DS_Security");
            }
        }

        public string OLAP_DS_UserName
        {
            get { return _preferenceStorage.OLAP_DS_UserName; }
            set
            {
                _preferenceStorage.OLAP_DS_UserName = value;
                FirePropertyChanged("OLAP_DS_UserName");
            }
        }

        public string OLAP_DS_UserPassword
        {
            get { return _preferenceStorage.OLAP_DS_UserPassword; }
            set
            {
                _preferenceStorage.OLAP_DS_UserPassword = value;
                FirePropertyChanged("OLAP_DS_UserPassword");
            }
        }
        //End-OLAP_DS-Connections

        public string DefaultSharedDirectoryPath
        {
            get { return _preferenceStorage.DefaultSharedDirectoryPath; }
            set
            {
                _preferenceStorage.DefaultSharedDirectoryPath = value; 
                FirePropertyChanged("DefaultSharedDirectoryPath");
            }
        }
        #endregion

        #region Council properties

        public string CouncilName
        {
            get { return _preferenceStorage.CouncilName; }
            set
            {
                _preferenceStorage.CouncilName = value; 
                FirePropertyChanged("CouncilName");
            }
        }

        public string CouncilAddress
        {
            get { return _preferenceStorage.CouncilAddress; }
            set
            {
                _preferenceStorage.CouncilAddress = value; 
                FirePropertyChanged("CouncilAddress");
            }
        }

     

        public string CouncilLogoPath
        {
            get { return _preferenceStorage.CouncilLogoPath; }
            set
            {
                // Raises no change notification; views learn of a new logo through
                // CouncilLogoImage, which SetCouncilLogo sets with it.
                _preferenceStorage.CouncilLogoPath = value;
            }
        }

        /// <summary>
        /// The loaded logo lives only in this model and is not saved; on the next construction it
        /// is rebuilt from CouncilLogoPath.
        /// </summary>
        private Image _councilLogoImage;
        public Image CouncilLogoImage 
        {
            get{ return _councilLogoImage; }
            set
            {
                _councilLogoImage = value;
                FirePropertyChanged("CouncilLogoImage");
            }
        }

        public string CouncilTelephone
        {
            get { return _preferenceStorage.CouncilTelephone; }
            set { _preferenceStorage.CouncilTelephone = value; FirePropertyChanged("CouncilTelephone"); }
        }
        
        public string CouncilFacsimile
        {
            get { return _preferenceStorage.CouncilFacsimile; }
            set { _preferenceStorage.CouncilFacsimile = value; FirePropertyChanged("CouncilFacsimile"); }
        }
        
        public string CouncilEMail
        {
            get { return _preferenceStorage.CouncilEMail; }
            set { _preferenceStorage.CouncilEMail = value; FirePropertyChanged("CouncilEMail"); }
        }
        
        public string CouncilWebsite
        {
            get { return _preferenceStorage.CouncilWebsite; }
            set { _preferenceStorage.CouncilWebsite = value; FirePropertyChanged("CouncilWebsite"); }
        }

        public string SupportEMail
        {
            get { return _preferenceStorage.SupportEMail; }
            set { _preferenceStorage.SupportEMail = value; FirePropertyChanged("SupportEMail"); }
        }

        #endregion
        #endregion
    }
}
