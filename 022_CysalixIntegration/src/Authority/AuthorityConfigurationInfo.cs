using System;

namespace Cysalix.Integration.Authority
{
    /// <summary>
    /// Marked [Serializable] so the whole settings object, including both password fields, is
    /// written out as a unit; renaming or removing a field changes what earlier saved settings load
    /// into.
    /// </summary>
    [Serializable()]
    public class AuthorityConfigurationInfo
    {
        #region Data Members

        private ODBCSourceType _sourceType;
        private string _dsnName;
        /// <summary>
        /// The range fields are plain ints with no check here that start is not greater than end;
        /// they hold whatever was set, and default to 0 when never assigned.
        /// </summary>
        private bool _roadNumberRangeFilterEnabled;
        private int _roadNumberRangeStart;
        private int _roadNumberRangeEnd;
        /// <summary>
        /// Defaults to false, and the user name and password stay null until set; nothing in this
        /// class ties the flag to those two fields being filled.
        /// </summary>
        private bool _loginInputed;
        private string _userName;
        private string _password;
        private string _serverName;
        private string _dataBaseName;
        /// <summary>
        /// Only a flag is stored; this class does not clear or ignore the SQL login fields when
        /// Windows authentication is on, so both sets of credentials can be present together.
        /// </summary>
        private bool _windowsAuth;
        private string _sqluserName;
        private string _sqlpassword;

        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the type of the source.
        /// </summary>
        /// <value>The type of the source.</value>
        public ODBCSourceType SourceType
        {
            get { return _sourceType; }
            set { _sourceType = value; }
        }

        /// <summary>
        /// Gets or sets the DSN name.
        /// </summary>
        /// <value>The name of the DSN.</value>
        public string DSNName
        {
            get { return _dsnName; }
            set { _dsnName = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [road number range filter enabled].
        /// </summary>
        /// <value><c>true</c> if [road number range filter enabled]; otherwise, <c>false</c>.</value>
        public bool RoadNumberRangeFilterEnabled
        {
            get { return _roadNumberRangeFilterEnabled; }
            set { _roadNumberRangeFilterEnabled = value; }
        }

        /// <summary>
        /// Gets or sets the road number range start.
        /// </summary>
        /// <value>The road number range start.</value>
        public int RoadNumberRangeStart
        {
            get { return _roadNumberRangeStart; }
            set { _roadNumberRangeStart = value; }
        }

        /// <summary>
        /// Gets or sets the road number range end.
        /// </summary>
        /// <value>The road number range end.</value>
        public int RoadNumberRangeEnd
        {
            get { return _roadNumberRangeEnd; }
            set { _roadNumberRangeEnd = value; }
        }

        /// <summary>
        /// Set and read independently of UserName and Password; the class does not update it when
        /// either changes.
        /// </summary>
        public bool LoginInputed
        {
            get
            {
                return _loginInputed;
            }
            set
            {
                _loginInputed = value;
            }
        }

        public string UserName
        {
            get
            {
                return _userName;
            }
            set
            {
                _userName = value;
            }
        }

        public string Password
        {
            get
            {
                return _password;
            }
            set
            {
                _password = value;
            }
        }

        public string ServerName
        {
            get { return _serverName; }
            set { _serverName = value; }
        }

        public string DataBaseName
        {
            get { return _dataBaseName; }
            set { _dataBaseName = value; }
        }

        public bool WindowsAuth
        {
            get
            {
                return _windowsAuth;
            }
            set
            {
                _windowsAuth = value;
            }
        }

        public string SQLUserName
        {
            get { return _sqluserName; }
            set { _sqluserName = value; }
        }

        public string SQLPassword
        {
            get { return _sqlpassword; }
            set { _sqlpassword = value; }
        }

        #endregion
    }
}
