using System;
using System.Collections.Generic;
using System.Text;
using System.Configuration;
using System.Reflection;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;
using System.Data.Common;
using System.Data;
using System.Text.RegularExpressions;
using System.Globalization;
using System.Deployment.Application;
using Cysalix.Controls;
using log4net;
using Cysalix.Common.Util;

namespace MyData.Util
{

    /// <summary>
    /// MyData Utilities Class;
    /// </summary>
    public static class MDUtilities
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(MDUtilities));
        
        #region MyData Form Interface window size
        private static Size mdiChildClientSize = Size.Empty;

        /// <summary>
        /// This section create the myDataForm.config file on the fly when the MDI Child form is resized,
        /// The modified myDataForm.config is located in :
        /// \MyData_Executable_Applications\MyData_2010_Summary\APP_INSTALLED_VERSION\MyDataForm
        /// </summary>
        private class MyDataFormSizeConfigSection : ConfigurationSection
        {
            public const string MYDATA_FORM_SIZE_SECTION = "MyDataFormSizeConfigSection";
            private const string CONFIG_MDI_CHILD_CLIENT_SIZE = "MdiChildClientSize";

            public static readonly Size DefaultMdiChildClientSize = new Size(1680, 1000);

            [ConfigurationProperty(CONFIG_MDI_CHILD_CLIENT_SIZE, DefaultValue = "")]
            public string MdiChildClientSize
            {
                get { return (string)this[CONFIG_MDI_CHILD_CLIENT_SIZE]; }
                set { this[CONFIG_MDI_CHILD_CLIENT_SIZE] = value; }
            }

        }

        public static Size MdiChildClientSize
        {
            get {
                // Size.Empty doubles as the "not loaded yet" marker, so a stored size of 0x0 is
                // read from the config again on every access.
                if (mdiChildClientSize == Size.Empty)
                {
                    mdiChildClientSize = getMdiChildClientSize();
                }
                return mdiChildClientSize; 
            }
            set { 
                // Compares against the property rather than the field so the stored size is loaded
                // first. This way an unchanged value causes no config write.
                if (MdiChildClientSize == value) { return; }
                mdiChildClientSize = value; 
                writeMdiChildClientSizeToConfig(value);
            }
        }

        private static Size getMdiChildClientSize()
        {
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal);
            TypeConverter typeConverter = TypeDescriptor.GetConverter(typeof(Size));
            MyDataFormSizeConfigSection mdfsConfigSection = (MyDataFormSizeConfigSection)config.Sections[MyDataFormSizeConfigSection.MYDATA_FORM_SIZE_SECTION];
            if (mdfsConfigSection == null)
            {
                return MyDataFormSizeConfigSection.DefaultMdiChildClientSize;
            }
            else
            {
                // A section that exists with an empty value makes ConvertFromString throw rather
                // than fall back to the default.
                return (Size)typeConverter.ConvertFromString(mdfsConfigSection.MdiChildClientSize);
            }
        }

        private static void writeMdiChildClientSizeToConfig(Size size)
        {
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal);
            TypeConverter converter = TypeDescriptor.GetConverter(typeof(Size));
            MyDataFormSizeConfigSection mdfsConfigSection = (MyDataFormSizeConfigSection)config.Sections[MyDataFormSizeConfigSection.MYDATA_FORM_SIZE_SECTION];
            if (mdfsConfigSection == null)
            {
                mdfsConfigSection = new MyDataFormSizeConfigSection();
                // ForceSave together with a Full save makes sure the new empty section is written
                // to the user config file before its value is set. The Modified save below then
                // writes only the changed value.
                mdfsConfigSection.SectionInformation.ForceSave = true;
                // MachineToLocalUser allows the section to be defined at user level, which the
                // per-user config file opened above needs.
                mdfsConfigSection.SectionInformation.AllowExeDefinition = ConfigurationAllowExeDefinition.MachineToLocalUser;
                config.Sections.Add(MyDataFormSizeConfigSection.MYDATA_FORM_SIZE_SECTION, mdfsConfigSection);
                config.Save(ConfigurationSaveMode.Full);
            }
            mdfsConfigSection.MdiChildClientSize = converter.ConvertToString(size);
            config.Save(ConfigurationSaveMode.Modified);
        }
        #endregion
        
        #region NavigationPanelWidth
        /// <summary>
        /// This section create the MyDataNavigationPanel.config file on the fly when the navigation panel is resized,
        /// The modified MyDataNavigationPanel.config is located in :
        /// \MyData_Executable_Applications\MyData_2010_Summary\APP_INSTALLED_VERSION\MyDataNavigationPanel
        /// </summary>
        private class MyDataNavigationPanelConfigSection : ConfigurationSection
        {
            public const string MYDATA_NavigationPanel_SECTION = "MyDataNavigationPanelConfigSection";
            private const string CONFIG_NavigationPanel_Width = "NavigationPanelWidth";

            public static readonly int DefaultWidth = 278;

            [ConfigurationProperty(CONFIG_NavigationPanel_Width, DefaultValue = "")]
            public string NavigationPanelWidth
            {
                get { return (string)this[CONFIG_NavigationPanel_Width]; }
                set { this[CONFIG_NavigationPanel_Width] = value; }
            }
        }
        
        private static int navigationPanelWidth;
        public static int NavigationPanelWidth
        {
            // Reads the config file on every get. The field is only used to skip writes when the
            // same width is set again, so it starts at 0 and not at the stored width.
            get { return GetNavigationPanelWidth(); }
            set
            {
                if (navigationPanelWidth == value)
                {
                    return;
                }
                navigationPanelWidth = value;
                WriteNavigationPanelWidthToConfig(value);
            }
        }

        private static int GetNavigationPanelWidth()
        {
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal);
            MyDataNavigationPanelConfigSection npConfigSection =
                (MyDataNavigationPanelConfigSection)config.Sections[MyDataNavigationPanelConfigSection.MYDATA_NavigationPanel_SECTION];
            // An empty stored value is not caught by the null check, and Convert.ToInt32 throws on
            // an empty string.
            if (npConfigSection == null || npConfigSection.NavigationPanelWidth == null)
            {
                return MyDataNavigationPanelConfigSection.DefaultWidth;
            }
            else
            {
                return Convert.ToInt32(npConfigSection.NavigationPanelWidth);
            }
        }

        private static void WriteNavigationPanelWidthToConfig(int width)
        {
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal)
                ;
            MyDataNavigationPanelConfigSection npConfigSection =
                (MyDataNavigationPanelConfigSection)config.Sections[MyDataNavigationPanelConfigSection.MYDATA_NavigationPanel_SECTION];
            if (npConfigSection == null)
            {
                npConfigSection = new MyDataNavigationPanelConfigSection();
                npConfigSection.SectionInformation.ForceSave = true;
                npConfigSection.SectionInformation.AllowExeDefinition = ConfigurationAllowExeDefinition.MachineToLocalUser;
                config.Sections.Add(MyDataNavigationPanelConfigSection.MYDATA_NavigationPanel_SECTION, npConfigSection);
                config.Save(ConfigurationSaveMode.Full);
            }
            npConfigSection.NavigationPanelWidth = width.ToString();
            config.Save(ConfigurationSaveMode.Modified);
        }


        #endregion
        #region To get rid of VS designer UIPermission errors from MDI child forms during deployment
        private const int exStyle_WithComposite = 0x2050001;
        private const int exStyle_WithOutComposite = 0x50001;
        
        public static bool HasComposite(int style)
        {
            return ((style & Win32API.WS_EX_COMPOSITED) == Win32API.WS_EX_COMPOSITED);
        }

        public static void SetComposite(Control c)
        {
            // Only two fixed style values are written back, so other extended-style bits the
            // window had are replaced by these constants instead of being kept.
            int extendedStyle = Win32API.GetWindowLong(c.Handle, Win32API.GWL_EXSTYLE);
            if (!HasComposite(extendedStyle))
            {
                extendedStyle = exStyle_WithComposite;
            }

            Win32API.SetWindowLong(c.Handle, Win32API.GWL_EXSTYLE, extendedStyle);
        }

        public static void RemoveComposite(Control c)
        {
            int extendedStyle = Win32API.GetWindowLong(c.Handle, Win32API.GWL_EXSTYLE);
            if (HasComposite(extendedStyle))
            {
                extendedStyle = exStyle_WithOutComposite;
            }

            Win32API.SetWindowLong(c.Handle, Win32API.GWL_EXSTYLE, extendedStyle);
        }

        public static void ActivateForm(Form form)
        {
            // Composited painting is turned on only for the Activate call and turned off right
            // after it.
            SetComposite(form);
            form.Activate();
            RemoveComposite(form);
        }
        #endregion


        /// <summary>
        /// Generates a date-time stamp by concatenating the various components that denote a specific date along 
        /// with the time of day (CurrentDateTimeStamp uses the empty string as a delimiter).
        /// </summary>
        /// <returns>A string containing the date-time stamp.</returns>
        public static string CurrentDateTimeStamp
        {
            get
            {
                const string strDelimiterDateTime = "";
                DateTime dtCurrentDateTime = DateTime.Now;
                String strDateTime = null;
                // Parts are not zero-padded, so stamps are not fixed length and can collide. For
                // example 2024-1-11 and 2024-11-1 at the same time both start "2024111".
                strDateTime = dtCurrentDateTime.Year.ToString()
                    + strDelimiterDateTime + dtCurrentDateTime.Month.ToString()
                    + strDelimiterDateTime + dtCurrentDateTime.Day.ToString()
                    + strDelimiterDateTime + dtCurrentDateTime.Hour.ToString()
                    + strDelimiterDateTime + dtCurrentDateTime.Minute.ToString()
                    + strDelimiterDateTime + dtCurrentDateTime.Second.ToString()
                    + strDelimiterDateTime + dtCurrentDateTime.Millisecond.ToString();

                return strDateTime;
            }
        }

        public static string ApplicationDataPath
        {
            get
            {
                string fullPath;
                if (ApplicationDeployment.IsNetworkDeployed)
                {
                    //Return the path of the data directory.
                    fullPath = System.Deployment.Application.ApplicationDeployment.CurrentDeployment.DataDirectory;                  
                }
                else
                {
                    //Return the path of the current executable.
                    fullPath = Application.StartupPath;
                }
                return fullPath;
            }
        }

        /// <summary>
        /// All MyData applications shares the Application XML Path.
        /// </summary>
        public static string ApplicationXmlPath
        {
            get
            {
                return ApplicationDataPath + @"\Xml\";
            }
        }

        /// <summary>
        /// All MyData applications shares the Database XML path.
        /// </summary>
        public static string ApplicationDatabaseXmlPath
        {
            get
            {
                return ApplicationXmlPath + @"DB\";
            }
        }

        /// <summary>
        /// All MyData applications shares the Gui XML path.
        /// </summary>
        public static string ApplicationGuiXmlPath
        {
            get
            {
                return ApplicationXmlPath + @"GUI\";
            }
        }
        
        /// <summary>
        /// MyData Platform: Default Shared Directory path.
        /// Defined in the specification document :
        /// USER STORIES (page 2 of 4) -> US4 : CONFIGURE AND LOCATE SHARED NETWORK DRIVE
        /// </summary>
        public static string DefaultMDPSharedDirPath
        {
            get
            {
                // The drive letter comes from where the executing assembly lives. For example an
                // assembly on D: gives "D:\MyDataSharedDirectory".
                return MDPDriveLetter + (Path.VolumeSeparatorChar).ToString() + (Path.DirectorySeparatorChar).ToString() + "MyDataSharedDirectory";
            }
        }
        
        private static string mdpSharedDirPath = null;

        /// <summary>
        /// MyData Platform: Shared Directory full path.
        /// Defined in the specification document :
        /// USER STORIES (page 2 of 4) -> US4 : CONFIGURE AND LOCATE SHARED NETWORK DRIVE
        /// <exception cref="DirectoryNotFoundException"></exception>
        /// </summary>
        public static string MDPSharedDirPath
        {
            // Falls back to the default path until a path that exists has been set. The default
            // path itself is not checked for existence.
            get { return mdpSharedDirPath ?? DefaultMDPSharedDirPath; }
            set
            {
                // Directory.Exists returns false for null or an inaccessible path, so those also
                // throw here.
                if (!Directory.Exists(value))
                {
                    throw new DirectoryNotFoundException(string.Format("Unable to access shared directory ({0}).", value));
                }

                mdpSharedDirPath = value;
            }
        }

        private static string mdpConfigFilePath = null;

        /// <summary>
        /// MyData Platform: Config file to be used.
        /// Defined in the specification document:
        /// USER STORIES (page 2 of 4) -> US5 : CONNECT TO DATABASE SERVER
        /// <exception cref="FileNotFoundException"></exception>
        /// </summary>
        public static string MDPConfigFilePath
        {
            get
            {
                if (mdpConfigFilePath == null)
                    return "";

                return mdpConfigFilePath;
            }
            set
            {
                if (!File.Exists(value))
                {
                    throw new FileNotFoundException(string.Format("Unable to access config file ({0}).", value));
                }

                mdpConfigFilePath = value;
            }
        }
        
        public static string PluginPath
        {
            // The result ends with a separator, for example "C:\App\Plugins\". The other folder
            // properties below follow the same pattern.
            get { return string.Format("{0}{1}{2}{1}", Application.StartupPath, Path.DirectorySeparatorChar, "Plugins"); }
        }

        public static string DataExchangeProfilePath
        {
            get
            {
                return string.Format("{0}{1}{2}{1}", MDPSharedDirPath, Path.DirectorySeparatorChar, "DataExchangeProfiles");
            }
        }

        public static string CustomReportPath
        {
            get
            {
                return string.Format("{0}{1}{2}{1}", MDPSharedDirPath, Path.DirectorySeparatorChar, "CustomReport");
            }
        }

        public static string CustomReportExportPath
        {
            get
            {
                return string.Format("{0}{1}{2}{1}", MDPSharedDirPath, Path.DirectorySeparatorChar, "CustomReport");
            }
        }
        #region US 17 - REPORTS

        /// <summary>
        /// Directory path of MyData Reports.
        /// Defined in the specification document:
        /// USER STORIES (page 3 of 4) -> US 17: Generate Report
        /// </summary>
        public static string MDReportDirPath
        {
            get
            {
                return string.Format("{0}{1}{2}{1}{3}{1}", MDPSharedDirPath, Path.DirectorySeparatorChar, "Layout", "Report");
            }
        }

        #endregion

        public static string MDPConfigurationDirPath
        {
            get
            {
                return string.Format("{0}{1}{2}{1}", MDPSharedDirPath, Path.DirectorySeparatorChar, "Configuration");
            }
        }

        public static char MDPDriveLetter
        {
            get
            {
                // determine executable location
                Uri execPath = new Uri(Assembly.GetExecutingAssembly().GetName().CodeBase);
                // LocalPath gives the local file system form of the path, starting with the drive.
                // Only the first character, the drive letter, is used.
                string drivePath = System.IO.Path.GetPathRoot(execPath.LocalPath);

                return drivePath[0];
            }
        }

        /// <summary>
        /// Array of Whitespace characters: 
        /// 9  - Horizontal Tab
        /// 10 - Linefeed
        /// 13 - Carriage Return
        /// 11 - Vertical Line Tabulation
        /// 32 - Space
        /// </summary>
        private static char[] arrChrWhitespace = { ' ', '\t', '\n', '\r', '\v' }; // See ASCII chart for more information
        public static char[] ArrayWhitespaceChars
        {
            get { return arrChrWhitespace; }
        }

        /// <summary>
        /// Returns an array of unique items (item base is a string type),
        /// as well as an array of caller generic type duplicates found in the
        /// input array.
        /// </summary>
        /// <typeparam name="Type">Source objects array type</typeparam>
        /// <param name="arrObjItems">Source objects array</param>
        /// <param name="strDuplicatesWithCount">A string of a duplicates with a count</param>
        /// <returns>
        /// Pair.Item1: Unique items array
        /// Pair.Item2: Duplicate items array
        /// </returns>
        public static Pair<Type[]> DuplicateStringsCheckInArray<Type>(Type[] arrObjItems, out string strDuplicatesWithCount)
        {
            // Declare local variables and set its initial values
            StringBuilder builer = new StringBuilder();
            // Duplicates are decided by ToString text, not by Equals. The first occurrence is kept
            // as the representative and the later matches are marked so they are never visited
            // again. This makes the check O(n²).
            List<Type> list_UniqueItems = new List<Type>(arrObjItems.Length);
            List<Type> list_DuplicateItems = new List<Type>(arrObjItems.Length / 2);
            bool[] arrBlnDeletionIndexFlags = new bool[arrObjItems.Length];
            int intInputArraySize = arrObjItems.Length;
            int intInputArrayTotalSize = arrObjItems.Length;

            for (int intItemOuterIndex = 0; intItemOuterIndex < intInputArraySize; intItemOuterIndex++)
            {
                // Check if current object has been already processed
                if (arrBlnDeletionIndexFlags[intItemOuterIndex])
                    continue;

                // Initial setting for the current object
                Type objCurrentItem = arrObjItems[intItemOuterIndex];
                // A null element throws here.
                string strCurrentItemWord = objCurrentItem.ToString();
                int intCurrentItemOccurrenceCount = 1;

                // Search through the rest of the objects for duplicates
                for (int intItemInnerIndex = intItemOuterIndex + 1; intItemInnerIndex < intInputArrayTotalSize; intItemInnerIndex++)
                {
                    string strWordToCompare = arrObjItems[intItemInnerIndex].ToString();

                    // If the object has been already processed skip it
                    if (arrBlnDeletionIndexFlags[intItemInnerIndex])
                        continue;

                    // Found duplicate
                    if (strWordToCompare.Equals(strCurrentItemWord))
                    {
                        intCurrentItemOccurrenceCount++;
                        arrBlnDeletionIndexFlags[intItemInnerIndex] = true;
                    }
                }

                // Unique object fund, store it in the unique object list
                if (intCurrentItemOccurrenceCount <= 1)
                {
                    list_UniqueItems.Add(objCurrentItem);
                    continue;
                }

                // Yet we found duplicate...
                list_DuplicateItems.Add(objCurrentItem);

                // ...store the list of those duplicates
                builer.Append("•");
                builer.Append(" ");
                builer.Append(strCurrentItemWord);
                builer.Append(" [Duplicate Count: ");
                builer.Append(intCurrentItemOccurrenceCount);
                builer.Append("]");
                builer.Append(Environment.NewLine);
            }

            strDuplicatesWithCount = builer.ToString();
            return new Pair<Type[]>(list_UniqueItems.ToArray(), list_DuplicateItems.ToArray());
        }

        /// <summary>
        /// Determine if a given object is valid in using the criteria of :
        /// - not-null
        /// - returned coerced output not an empty string
        /// </summary>
        /// <param name="objObject">Any Object or derived Class</param>
        /// <returns>true if the object is valid, false if the object is invalid</returns>
        public static bool IsValidObject(object objObject)
        {
            // Check against null reference
            if (objObject == null)
                return false;

            // Check against coerced string object being empty
            if (string.IsNullOrEmpty(objObject.ToString()))
                return false;

            return true;
        }

        #region Access denied dialogue

        /// <summary>
        /// Displays the Access denied standard MessageBox
        /// </summary>
        /// <param name="iwwOwner"></param>
        /// <param name="strErrorMsg"></param>
        public static void DisplayAccessDenied(IWin32Window iwwOwner, string strErrorMsg)
        {
            if (iwwOwner != null)
            {
                MessageBox.Show(iwwOwner, strErrorMsg, "Access denied", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
            else
            {
                MessageBox.Show(strErrorMsg, "Access denied", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
            
        }
        #endregion

        /// <summary>
        /// Determine if a given object passes as a valid floating point (real number) data type
        /// </summary>
        /// <param name="strText">String source object that is require to check against</param>
        /// <returns>true if the string parameter is a valid real number, false if invalid</returns>
        public static bool IsValidRealNumber(string strText)
        {
            // Check null input string
            if (string.IsNullOrEmpty(strText))
                return false;

            // Check whether or not the string input fits into the double type data range
            double dblData = Double.NaN;
            // Uses the current culture, so "1,5" may or may not parse depending on regional
            // settings.
            return Double.TryParse(strText, out dblData);
        }

        /// <summary>
        /// Check if the given name is already enclosed in square brackets "[", "]",
        /// if so return it, if not add to the start of the string the opening square bracket "["
        /// and to the end of the string the closing square bracket caracter "]"
        /// </summary>
        /// <param name="strDbObjectName">Source db object name</param>
        /// <returns>Database standard identifier name</returns>
        public static string NormaliseDbObjectName(string strDbObjectName)
        {
            // Object already normalised
            if (strDbObjectName.StartsWith("[") && strDbObjectName.EndsWith("]"))
            {
                return strDbObjectName;
            }

            // Only opening square bracket was found
            if (strDbObjectName.StartsWith("["))
            {
                // The name is not checked for brackets inside, so a name like "a]b" is returned
                // unchanged when it already has outer brackets.
                return strDbObjectName + "]";
            }

            // Only closing square bracket was found
            if (strDbObjectName.EndsWith("]"))
            {
                return "[" + strDbObjectName;
            }

            // ...normalise it by adding opnening and closing square bracket characters
            return "[" + strDbObjectName + "]";
        }

        /// <summary>
        /// Internal parametrical query escape method
        /// Replace all apostrophes ' (single quote) with ''
        /// to escape escape "wild" single quote database character
        /// </summary>
        /// <param name="strParameter">Input string to process</param>
        /// <returns>Escaped and sanitised string</returns>
        public static string EscapeSQLParameter(string strParameter)
        {
            // Only doubles quotes for use inside a '...' literal. A null input throws.
            string strSanitisedParameter = strParameter.Replace("'", @"''");
            return strSanitisedParameter;
        }

        /// <summary>
        /// Calculate form center position on the current screen 
        /// </summary>
        /// <returns>View form center location</returns>
        public static Point GetCenteredLocation(Size dimSizeChild, Size dimSizeParent)
        {
            // Negative when the child is larger than the parent, which places it up and to the
            // left of the parent's origin.
            int intPosX = (dimSizeParent.Width - dimSizeChild.Width) / 2;
            int intPosY = (dimSizeParent.Height - dimSizeChild.Height) / 2;
            return new Point(intPosX, intPosY);
        }

        /// <summary>
        /// Calculates and sets child control within its parent frame
        /// </summary>
        /// <param name="ctlChild">Source child control</param>
        /// <param name="dimSizeParent">Source parent size</param>
        /// <returns>The new location of the child control</returns>
        public static Point SetCenteredLocation(Control ctlChild, Size dimSizeParent)
        {
            ctlChild.Location = GetCenteredLocation(ctlChild.Size, dimSizeParent);
            return ctlChild.Location;
        }

        /// <summary>
        /// Sets the Combo Box widget to N/A (not available) state.
        /// </summary>
        /// <param name="cmbComboBox">Instance of the Combo Box component</param>
        public static void SetComboBoxToNA(DevExpress.XtraEditors.ComboBoxEdit cmbComboBox)
        {
            cmbComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            cmbComboBox.Enabled = false;
            cmbComboBox.EditValue = "N/A";
        }

        /// <summary>
        /// Sets the Combo Box widget to FI (from items) state
        /// </summary>
        /// <param name="cmbComboBox">Instance of the Combo Box component</param>
        public static void SetComboBoxToFI(DevExpress.XtraEditors.ComboBoxEdit cmbComboBox)
        {
            cmbComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // Index 0 must exist. PopulateComboBox only calls this after adding at least one item.
            cmbComboBox.SelectedIndex = 0;
            cmbComboBox.Enabled = true;
        }

        /// <summary>
        /// Populates Combo Box widget with a given items, if the items object array has no item
        /// it will call SetComboBoxToNA() method
        /// </summary>
        /// <param name="cmbComboBox">Combo Box widget instance</param>
        /// <param name="arrObjItems">Items array</param>
        public static void PopulateComboBox(DevExpress.XtraEditors.ComboBoxEdit cmbComboBox, object[] arrObjItems)
        {
            cmbComboBox.Properties.BeginUpdate();
            cmbComboBox.Properties.Items.Clear();
            // A null array throws here, before the empty check below.
            cmbComboBox.Properties.Items.AddRange(arrObjItems);
            cmbComboBox.Properties.EndUpdate();

            // Check if no item was provided...
            if (arrObjItems.Length > 0)
            {
                SetComboBoxToFI(cmbComboBox);
            }
            else
            {
                SetComboBoxToNA(cmbComboBox);
            }
        }

        /// <summary>
        /// Converts an array of characters into an array of strings
        /// </summary>
        /// <param name="arrChars">Source char array</param>
        /// <returns>Converted string array</returns>
        public static string[] ConvertCharArrayToStringArray(char[] arrChars)
        {
            return Array.ConvertAll<char, string>(arrChars, new Converter<char, string>(Char.ToString));
        }

        /// <summary>
        /// Formats a string given an array of chars and a string delimiter
        /// </summary>
        /// <param name="arrChars">Source char array</param>
        /// <param name="strDelimiter">Source string delimiter</param>
        /// <returns>Formatted string</returns>
        public static string FormatCharsArray(char[] arrChars, string strDelimiter)
        {
            // Capacity is a size hint only: one slot per character plus one delimiter each.
            StringBuilder builderString = new StringBuilder(arrChars.Length * (1 + strDelimiter.Length));

            // Process the characters
            foreach (char chChar in arrChars)
            {
                // Check if processed input char is a control char
                if (Char.IsControl(chChar))
                    continue;

                builderString.Append(chChar);
                builderString.Append(strDelimiter);
            }

            if (builderString.Length > 0)
            {
                // Drops the delimiter left after the last character. For example "abc" with ","
                // builds "a,b,c," and returns "a,b,c". If every character is a control character,
                // nothing was appended and the builder stays empty.
                builderString.Remove(builderString.Length - strDelimiter.Length, strDelimiter.Length);
            }

            return builderString.ToString();
        }

        /// <summary>
        /// Generates an ADO.NET filter string from a list of filtered items.
        /// </summary>
        /// <param name="keyword">Input matching string</param>
        /// <param name="columns">Inpurt matching columns</param>
        /// <returns>ADO.NET-like filter string</returns>
        public static string ADOFilterKeywordFilterBuilder(string keyword, params string[] columns)
        {
            // Escaping has to happen before the keyword is split and placed into LIKE patterns.
            // KeywordFilterBuilder itself does no escaping.
            string parsedKeyword = escapeIllegalFilterChars(keyword);
            return KeywordFilterBuilder(columns, parsedKeyword);
        }

        /// <summary>
        /// Escapes special characters (% * [ ] ') in filter strings given to BindingSource.Filter
        /// </summary>
        /// <param name="filter">Filter to be parsed</param>
        /// <returns>Escaped filter string</returns>
        private static string escapeIllegalFilterChars(string filter)
        {
            const string pattern = @"[\%\*\[\]]";
            // Each of % * [ ] is wrapped in brackets so the filter engine reads it literally, for
            // example "50%" becomes "50[%]". Single quotes are doubled afterwards because a quote
            // inside brackets would still end the string literal.
            string escaped = Regex.Replace(filter, pattern, @"[$&]");
            return escaped.Replace("'", "''");
        }

        /// <summary>
        /// Creates a search filter for binding source of datagridview.
        /// The filter string parses Keywords to look like this:
        /// ((columnA like '%keyword0%' or columnB like '%keyword0%' or columnC like '%keyword0%') AND
        /// (columnA like '%keyword1%' or columnB like '%keyword1%' or columnC like '%keyword1%'))
        /// </summary>
        /// <param name="keywordColumns">columns to search against.</param>
        /// <param name="keyword">keyword(s) (separated by empty spaces).</param>
        /// <returns>Returns a filter string to parse into binding sources.</returns>
        /// <see cref="http://msdn.microsoft.com/en-us/library/kzfh6fzf(v=vs.80).aspx"/> to see escape characters for .net  built op filtered rows
        public static string KeywordFilterBuilder(string[] keywordColumns, string keyword)
        {
           
            //Valid parameters needed
            if (keywordColumns == null || keyword == null) { return string.Empty; }
            if (keyword.Length == 0) { return string.Empty; }
            if (keywordColumns.Length == 0) { return string.Empty; }

            //build filter string.
            StringBuilder filter = new StringBuilder();
            // Splitting on single spaces means two spaces in a row give an empty keyword, which
            // becomes LIKE '%%' and matches every row in that group. Each keyword must match at
            // least one column (OR), and all keywords must match (AND).
            string[] keywords = keyword.Split(' ');
            for (int i = 0; i < keywords.Length; i++)
            {
                if (i != 0) { filter.Append(" AND "); }
                filter.Append("(");
                for (int j = 0; j < keywordColumns.Length; j++)
                {
                    if (j != 0) { filter.Append(" OR "); }
                    filter.Append(keywordColumns[j]);
                    filter.Append(" LIKE '%");
                    filter.Append(keywords[i]);
                    filter.Append("%'");
                }
                filter.Append(")");
            }
            return filter.ToString();
        }

        public static string GetTreeViewFilterString(this List<int> searchResult)
        {
            StringBuilder filter = new StringBuilder();
            filter.Append("uniqueID IN (");

            foreach (int id in searchResult)
            {
                filter.Append(id);
                filter.Append(", ");
            }

            // An empty IN list is no valid filter, so with no ids the filter matches no row.
            if (searchResult.Count == 0) { return "1 = 0"; }

            // Removes the trailing ", " left by the loop.
            filter.Remove(filter.Length - 2, 2);
            filter.Append(")");

            return filter.ToString();
        }

        #region Major portion of MyDataSummary Source code are being re-factored to use shared-resource (C:\MyDataPlatformSharedSource)
        /// <summary>
        /// This is for communicating between windows controls thru WM_COMMAND method
        /// </summary>
        /// <param name="intLoWord">Windows control command handle</param>
        /// <param name="intHiWord">Windows control id handle</param>
        /// <returns></returns>
        public static int MakeLong(int intLoWord, int intHiWord)
        {
            // The low word is masked to 16 bits so its sign bits cannot spill into the high word.
            // MakeLong(1, 2) gives 0x00020001.
            return (intHiWord << 16) | (intLoWord & 0xffff);
        }

        public static IntPtr MakeLParam(int intLoWord, int intHiWord)
        {
            return (IntPtr)((intHiWord << 16) | (intLoWord & 0xffff));
        }

        public static int HiWord(int intNumber)
        {
            // When the sign bit is set, the arithmetic right shift keeps the high word negative.
            // For example 0xFFFF0000 gives -1 rather than 65535. Otherwise the upper bits are
            // masked off to give 0..65535.
            if ((intNumber & 0x80000000) == 0x80000000)
                return (intNumber >> 16);
            else
                return (intNumber >> 16) & 0xffff;
        }

        public static int LoWord(int intNumber)
        {
            return intNumber & 0xffff;
        }

        /// <summary>
        /// Modify DataExchangeProfile name to be sanitised
        /// </summary>
        /// <param name="strNameProfile">Source profile name</param>
        /// <returns>Sanitised DataExchangeProfile name to be stored in XML or Database</returns>
        public static string GetSanitisedFileName(string strNameProfile)
        {
            // Get bad path characters from MSDN Library which cannot be allowed in filenames as well
            char[] arrChrBadCharacters = Path.GetInvalidFileNameChars();

            // Replace all whitespaces with delimiters => NAME CLASH WILL OCCUR!
            strNameProfile = Regex.Replace(strNameProfile, @"\s", @"-");

            // Replace all path chars as well as Regex special characters
            string strPattern = null;
            foreach (char chCharacter in arrChrBadCharacters)
            {
                // An empty pattern is never produced, so that continue never runs. The four
                // characters listed are escaped because they are special in a regex pattern.
                strPattern = null;
                switch (chCharacter)
                {
                    case '|': strPattern = @"\|"; break;
                    case '*': strPattern = @"\*"; break;
                    case '?': strPattern = @"\?"; break;
                    case '\\': strPattern = @"\\"; break;
                    default:
                        strPattern = chCharacter.ToString();
                        if (string.IsNullOrEmpty(strPattern))
                            continue;
                        break;
                }

                strNameProfile = Regex.Replace(strNameProfile, strPattern, @"-");
            }

            return strNameProfile;
        }
        #endregion

        public static object GetStringValue(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return null;
            }

            DateTime dt;
            // Date parsing is tried before number parsing and both use the current culture. A
            // string like "1.5" may come back as a DateTime rather than a double.
            if (DateTime.TryParse(value, out dt))
            {
                return dt;
            }

            double db;
            if (Double.TryParse(value, out db))
            {
                return db;
            }

            return value;
        }

        public static DataRow GetAssetDataRow(string assetCategory, string assetID, Cysalix.Data.Database.IDatabaseService objectFactory)
        {
            try
            {
                if (string.IsNullOrEmpty(assetCategory))
                {
                    return null;
                }
                if (string.IsNullOrEmpty(assetID))
                {
                    return null;
                }
                DataTable table = new DataTable();
                // With MsAccess the marker is positional "?", so the parameter name is ignored
                // and only the order counts. Any other method binds by the name "@assetID", which
                // must match the parameter added below.
                string parameterMarker = objectFactory.ConnectionMethod == Cysalix.Data.Database.ConnectionMethod.MsAccess ? "?" : "@assetID";
                StringBuilder sqlBuilder = new StringBuilder();
                sqlBuilder.Append(" SELECT *");
                // The table name cannot be passed as a parameter, so it is bracket-quoted here.
                // Only the asset id is bound as a parameter.
                sqlBuilder.Append(" From ").Append(QuoteTableName(assetCategory)).Append(" AS [AssetTable]");
                sqlBuilder.Append(" WHERE [AssetTable].assetID = ").Append(parameterMarker);

                using (DbConnection connection = objectFactory.CreateConnection())
                {
                    connection.Open();
                    using (DbCommand command = connection.CreateCommand())
                    {
                        command.CommandType = CommandType.Text;
                        command.CommandText = sqlBuilder.ToString();
                        DbParameter parameter = command.CreateParameter();
                        parameter.ParameterName = "@assetID";
                        parameter.DbType = DbType.String;
                        parameter.Value = assetID;
                        command.Parameters.Add(parameter);
                        DbDataAdapter adapter = objectFactory.CreateDataAdapter();
                        adapter.SelectCommand = command;
                        adapter.Fill(table);
                    }
                }
                // Only the first matching row is returned. No match, empty arguments and any
                // exception during the query all give null.
                if (table.Rows.Count == 0) { return null; }
                return table.Rows[0];
            }
            catch (Exception)
            {
            }
            return null;
        }

        private static string QuoteTableName(string tableName)
        {
            string name = tableName;
            // The length check keeps a lone "[" or "]" from being treated as a bracketed name,
            // which would make Substring fail.
            if (name.Length >= 2 && name.StartsWith("[") && name.EndsWith("]"))
            {
                name = name.Substring(1, name.Length - 2);
            }
            // A single pair of outer brackets is stripped first so that a name like "[T]" is not
            // double-wrapped. Each "]" inside is then doubled so it cannot close the identifier
            // early, for example "a]b" becomes "[a]]b]".
            return "[" + name.Replace("]", "]]") + "]";
        }

        /// <summary>
        /// Tool for creating query strings with datetime based on database type
        /// </summary>
        /// <param name="dateTime"></param>
        /// <param name="objectFactory"></param>
        /// <returns></returns>
        public static string GenerateDateTimeQueryString(DateTime dateTime, Cysalix.Data.Database.IDatabaseService objectFactory)
        {
            if (objectFactory.ConnectionMethod == Cysalix.Data.Database.ConnectionMethod.MsAccess) //JET OLEDB 4.0 Microtsoft ACCESS is used.
            {
                // Access date literals are wrapped in #. The invariant culture gives a MM/dd/yyyy
                // HH:mm:ss layout that does not depend on the user's regional settings.
                return "#" + dateTime.ToString(CultureInfo.InvariantCulture) + "#";
            }
            else if (objectFactory.ConnectionMethod == Cysalix.Data.Database.ConnectionMethod.MsSqlServer) // For SQL Server 2000 and above.
            {
                return "'" + dateTime.ToString(CultureInfo.InvariantCulture) + "'";
            }
            // Any other connection method gives null, which the caller will concatenate as empty
            // text.
            return null;
        }

        public static string GenerateDateQueryString(DateTime date, Cysalix.Data.Database.IDatabaseService objectFactory)
        {
            if (objectFactory.ConnectionMethod == Cysalix.Data.Database.ConnectionMethod.MsAccess) //JET OLEDB 4.0 Microtsoft ACCESS is used.
            {
                // The time part is cut to midnight, so a range built from these dates uses the
                // day after the end date as an exclusive upper bound.
                return "#" + date.Date.ToString(CultureInfo.InvariantCulture) + "#";
            }
            else if (objectFactory.ConnectionMethod == Cysalix.Data.Database.ConnectionMethod.MsSqlServer) // For SQL Server 2000 and above.
            {
                return "'" + date.Date.ToString(CultureInfo.InvariantCulture) + "'";
            }
            return null;
        }

        public static string GenerateDateRangeQueryString(string dateField, DateTime startDate, DateTime endDate, Cysalix.Data.Database.IDatabaseService objectFactory)
        {
            StringBuilder queryBuilder = new StringBuilder();
            // The field name is inserted as given and is not quoted.
            queryBuilder.Append("(").Append(dateField).Append(" >= ");
            queryBuilder.Append(GenerateDateQueryString(startDate, objectFactory));
            queryBuilder.Append(" AND ");
            queryBuilder.Append(dateField).Append(" < ");
            queryBuilder.Append(GenerateDateQueryString(endDate.Date.AddDays(1), objectFactory)).Append(")");

            return queryBuilder.ToString();
        }

        public static string ConvertToString(this object o, string defaultValue)
        {
            if (o == null || o.Equals(DBNull.Value))
            {
                return defaultValue;
            }
            try
            {
                return Convert.ToString(o);
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }

        public static string ConvertToString(this object o)
        {
            return ConvertToString(o, string.Empty);
        }

        public static double ConvertToDouble(this object o, double defaultValue)
        {
            if (o == null || o.Equals(DBNull.Value))
            {
                return defaultValue;
            }
            try
            {
                return Convert.ToDouble(o);
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }
        public static double? ConvertToDouble(object o, double? defaultValue)
        {
            if (o == null || o.Equals(DBNull.Value))
            {
                return defaultValue;
            }
            try
            {
                // A value that fails to convert returns the default, the same as null or DBNull.
                return Convert.ToDouble(o);
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }

        public static double ConvertToDouble(this object o)
        {
            return ConvertToDouble(o, 0d);
        }

        public static int ConvertToInt32(this object o, int defaultValue)
        {
            if (o == null || o.Equals(DBNull.Value))
            {
                return defaultValue;
            }
            try
            {
                return Convert.ToInt32(o);
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }

        public static int? ConvertToInt32(object o, int? defaultValue)
        {
            if (o == null || o.Equals(DBNull.Value))
            {
                return defaultValue;
            }
            try
            {
                return Convert.ToInt32(o);
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }

        public static int ConvertToInt32(this object o)
        {
            return ConvertToInt32(o, 0);
        }

        public static DateTime ConvertToDateTime(object o, DateTime defaultValue)
        {
            if (o == null || o.Equals(DBNull.Value))
            {
                return defaultValue;
            }
            try
            {
                return Convert.ToDateTime(o);
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }

        public static DateTime ConvertToDateTime(this object o)
        {
            return ConvertToDateTime(o, DateTime.MinValue);
        }

        public static DateTime? ConvertToDateTime(object o, DateTime? defaultValue)
        {
            if (o == null || o.Equals(DBNull.Value))
            {
                return defaultValue;
            }
            try
            {
                return Convert.ToDateTime(o);
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }

        public static bool ConvertToBoolean(string showHint, bool defaultValue)
        {
            if (string.IsNullOrEmpty(showHint))
            {
                return defaultValue;
            }
            // Matching is case-insensitive after upper-casing, so "yes", "Yes" and "YES" all give
            // true. Any other text returns the default rather than throwing.
            string s = showHint.ToUpper();
            if (s == "TRUE" || s == "YES")
            {
                return true;
            }
            else if (s == "FALSE" || s == "NO")
            {
                return false;
            }
            else
            {
                return defaultValue;
            }
        }
        
        public static void AddBinding(this Control control, string property, object source, string member)
        {
            Binding binding = new Binding(property, source, member, true);
            control.DataBindings.Add(binding);
        }

        public static void AddOneWayBinding(Control control, string property, object source, string member)
        {
            Binding binding = new Binding(property, source, member, true, DataSourceUpdateMode.Never);
            control.DataBindings.Add(binding);
        }

        /// <summary>
        /// Take the content of the log file and add it to the debug report string
        /// </summary>
        /// <returns></returns>
        public static string GetDebugReportContent(bool isAdminUtility = false)
        {
            try
            {

                string log4netFileName =GetApplicationLogFilePath(isAdminUtility);
                if (File.Exists(log4netFileName))
                {
                    // ReadWrite sharing lets the log be read while the log4net appender still
                    // holds it open for writing.
                    using (FileStream fs = File.Open(log4netFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    using (var sr = new StreamReader(fs))
                    {
                        return sr.ReadToEnd();
                    }
                }

            }
            catch
            {
            }
            return string.Empty;
        }

        /// <summary>
        /// Get the app log file path
        /// </summary>
        /// <param name="isAdminUtility"></param>
        /// <returns></returns>
        public static string GetApplicationLogFilePath(bool isAdminUtility)
        {
            if (!isAdminUtility)
            {
                // The file name here has to match the file that the log4net appender is configured
                // to write to.
                return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Cysalix\DebugReport.log";
            }

            return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Cysalix\AdminUtility.log";
        }
        #region Date Time Stuff
        /// <summary>
        /// Fixed time of day used for bulk archive stamps. The date part of the input is kept and
        /// the time is replaced, so 5 March 14:30 becomes 5 March 23:58:00.
        /// </summary>
        private static readonly TimeSpan archiveTimeComponent = new TimeSpan(23, 58, 0);

        public static DateTime ToBulkArchiveTimestamp(DateTime date)
        {
            return date.Date.Add(archiveTimeComponent);
        }
        #endregion

    }
}
