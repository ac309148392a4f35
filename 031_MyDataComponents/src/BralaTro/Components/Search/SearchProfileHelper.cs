/*
 * Stores saved search profiles as XML files in a shared folder tree, one folder per search type
 * and asset category, and loads them back. Loading lists the category folders under a search-type
 * folder and keeps only those whose name matches a given category identifier. It then deserialises
 * each .xml file in them. Files in the older format are parsed by hand, moved into an OldProfiles
 * or InvalidProfiles subfolder and, when parsed, written again in the current format.
 * CanSaveSearchProfile prepares the folder and asks before overwriting, while SaveSearchProfile
 * writes the file; grid layouts go to a LayoutTemplate folder beside the profiles.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using DevExpress.XtraGrid.Views.Grid;
using log4net;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Component;
using MyData.Components.TreeView;
using MyData.Util;

namespace MyData.Components.Search
{
    public class SearchProfileHelper
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof (SearchProfileHelper));

        /// <summary>
        /// Gets the search profiles which has reduce tree enabled.
        /// </summary>
        /// <param name="metaData">The meta data.</param>
        public static SearchProfile[] GetAllReduceTreeSearchProfiles(IAssetCategoryMetadata metaData)
        {
            // Reads only advanced-search profiles for this one category. The result is empty when
            // the category has no folder; otherwise it holds the profiles whose ReduceTree is set,
            // in file order.
            IDictionary<string, List<SearchProfile>> profileDictionary = GetAllSearchProfiles(TreeView.SearchType.AdvancedSearch,new IAssetCategoryMetadata[] { metaData });
            List<SearchProfile> searchProfileList=new List<SearchProfile>();

            if (!profileDictionary.ContainsKey(metaData.Identifier))
            {
                return searchProfileList.ToArray();
            }

            try
            {
                foreach (SearchProfile searchProfile in profileDictionary[metaData.Identifier])
                {
                    if (searchProfile.ReduceTree)
                    {
                        searchProfileList.Add(searchProfile);
                    }
                }
            }
            catch (KeyNotFoundException)
            {
                return new List<SearchProfile>().ToArray();
            }
            return searchProfileList.ToArray();
        }

        public static IDictionary<string, List<SearchProfile>> GetAllSearchProfiles(TreeView.SearchType searchType, IEnumerable<IAssetCategoryMetadata> assetCategories)
        {
            // The result is keyed by category identifier and holds every readable profile. A
            // matching folder with no readable files maps to an empty list, and folders matching
            // no given category are ignored.
            var path = GetProfileDictionaryPath(searchType);
            
            if (!Directory.Exists(path))
                createDirectory(path);

            var dictionary = new Dictionary<string, List<SearchProfile>>();
            
            string[] dirs = Directory.GetDirectories(path);
            foreach (string directorypath in dirs)
            {
                // This yields the last folder name with anything after a dot dropped, so a folder
                // named Pumps.Old is matched as Pumps.
                var assetPath = Path.GetFileNameWithoutExtension(directorypath);
                if (String.IsNullOrEmpty(assetPath))
                    continue;
                var assetCategory = assetCategories.FirstOrDefault(c => c.Identifier == assetPath);

                if (assetCategory == null) continue;
                dictionary.Add(assetPath, new List<SearchProfile>());

                string[] files = Directory.GetFiles(directorypath);
                foreach (var file in files)
                {
                    string ext = Path.GetExtension(file);
                    // The comparison is case-sensitive, so a file ending in .XML is skipped.
                    if (ext != ".xml")
                        continue;
                    var profile = LoadSearchProfile(file, assetCategory);
                    if (profile == null)
                        continue;
                    // Recorded so that a later UpdateSearchProfile writes back to the file this
                    // profile was read from.
                    profile.ProfilePath = file;
                    dictionary[assetPath].Add(profile);
                }
            }
            return dictionary;
        }

        /// <summary>
        /// Gives the SearchProfiles folder plus AdvancedSearch or BookingAssetSearch; any other
        /// search type leaves the path equal to the SearchProfiles folder itself.
        /// </summary>
        private static string GetProfileDictionaryPath(TreeView.SearchType searchType)
        {
            var path = string.Empty;
            path += DefaultProfilePath;
            if (searchType == TreeView.SearchType.AdvancedSearch)
                path += "AdvancedSearch";
            else if (searchType == TreeView.SearchType.BookingAssetSearch)
                path += "BookingAssetSearch";
            // The search-type folder is created here only when the SearchProfiles folder was also
            // missing; otherwise GetAllSearchProfiles creates it when needed.
            if (!Directory.Exists(DefaultProfilePath))
            {
                createDirectory(DefaultProfilePath);
                if (!Directory.Exists(path))
                    createDirectory(path);
            }
                      
            return path;
        }

        

        /// <summary>
        /// Logs a failure and rethrows it, so callers still see the exception; a missing permission
        /// gets an extra message naming the path.
        /// </summary>
        private static void createDirectory(String path)
        {

            try
            {
                Directory.CreateDirectory(path);
            }
            catch (UnauthorizedAccessException er)
            {
                var message = string.Format("{0} .No permission to create directory {1}",er.Message,path);
                logger.Error(message);
                throw er;
            }
            catch (Exception e)
            {
                logger.Error(e);
                throw e;
            }
        }

        /// <summary>
        /// Always ends with a separator so names can be appended directly: with a shared path S on
        /// Windows it yields S\SearchProfiles\.
        /// </summary>
        private static string DefaultProfilePath
        {
            get
            {
                return MDUtilities.MDPSharedDirPath + Path.DirectorySeparatorChar + "SearchProfiles" +
                             Path.DirectorySeparatorChar;
            }
        }

        /// <summary>
        /// Names the search-type folder with the enum's ToString, which matches the AdvancedSearch
        /// and BookingAssetSearch folders used when loading. Example: category Pumps under
        /// AdvancedSearch gives S\SearchProfiles\AdvancedSearch\Pumps\.
        /// </summary>
        public static string GetProfileDirectoryPathName(string assetCategoryName, TreeView.SearchType profileSearchType)
        {
            var srarchTypeName = profileSearchType.ToString();
            string dir = string.Concat(DefaultProfilePath, srarchTypeName, Path.DirectorySeparatorChar, assetCategoryName,
                             Path.DirectorySeparatorChar);
            return dir;
        }

        /// <summary>
        /// Appends the sanitised name and .xml to the category folder, e.g. ...\Pumps\Daily.xml for
        /// a name that sanitising leaves unchanged.
        /// </summary>
        public static string GetSanitisedPathName(string profileName, string assetCategoryName, TreeView.SearchType profileSearchType)
        {
            string sanitisedFileName = MDUtilities.GetSanitisedFileName(profileName) + ".xml";
            var path=GetProfileDirectoryPathName(assetCategoryName,profileSearchType);
            path += sanitisedFileName;

            return path;
        }

        /// <summary>
        /// Sets the profile's ProfileName to fileName as a side effect and creates the category
        /// folder if it is missing. It shows a modal dialog before an existing file would be
        /// overwritten. It returns false when the folder cannot be created or the user answers No,
        /// and it never writes the file itself.
        /// </summary>
        public static bool CanSaveSearchProfile(SearchProfile profile, string fileName, TreeView.SearchType searchType)
        {
            profile.ProfileName = fileName;
            string path = GetSanitisedPathName(fileName, profile.SelectedAssetCategoryName, searchType);
            var profileDirectoryPath = Path.GetDirectoryName(path);
            
            if (profileDirectoryPath != null && !Directory.Exists(profileDirectoryPath))
                try
                {
                    createDirectory(profileDirectoryPath);
                }catch(Exception e)
                {
                    logger.Error(string.Format("Not be able to create direcoty name {0}", profileDirectoryPath),e);
                    return false;
                }
            if (File.Exists(path))
            {
                DialogResult result = MessageBox.Show(
                                  "A profile with the name: '" + fileName + "' already exists." + Environment.NewLine +
                                  "Do you want to overwrite it?", "Warning",
                                  MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (result == DialogResult.No)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// The target path is stored on the profile before writing, so UpdateSearchProfile can
        /// later write back to the same file.
        /// </summary>
        public static void SaveSearchProfile(SearchProfile profile, string fileName, TreeView.SearchType searchType)
        {            
            string path = GetSanitisedPathName(fileName, profile.SelectedAssetCategoryName, searchType);
            profile.ProfilePath = path;
            SaveSearchProfile<SearchProfile>(path, profile);
        }

        /// <summary>
        /// Rewrites a profile only when its file still exists at the stored path; a moved or
        /// deleted file, or a null profile, is just logged.
        /// </summary>
        public static void UpdateSearchProfile(SearchProfile profile)
        {
            if (profile != null)
            {
                string profilePath = profile.ProfilePath;
                if (File.Exists(profilePath))
                {
                    SaveSearchProfile<SearchProfile>(profilePath, profile);
                }
                else
                {
                  logger.WarnFormat("The profile {0} has been moved or not existed",profile.Name);  
                }
            }
            else
            {
                logger.Warn("The profile to save is null");
            }            
        }

        /// <summary>
        /// StreamWriter opens the path for writing, replacing any existing content with the
        /// serialised object.
        /// </summary>
        private static void SaveSearchProfile<T>(string path, T profile)
        {
            var serializer = new XmlSerializer(typeof(T));
            TextWriter writer = new StreamWriter(path);
            serializer.Serialize(writer, profile);
            writer.Close();
        }

        /// <summary>
        /// Returns null only when the file does not exist. A deserialisation error is logged, and
        /// the file then goes to the older-format parser, which may move it; that parser's result,
        /// possibly null, is returned.
        /// </summary>
        public static SearchProfile LoadSearchProfile(string path, IAssetCategoryMetadata metaData)
        {
            if (File.Exists(path))
            {
                var deserializer = new XmlSerializer(typeof(SearchProfile));
                TextReader textReader = new StreamReader(path);
                SearchProfile profile=null;
                try
                {
                    profile = deserializer.Deserialize(textReader) as SearchProfile;
                }
                catch
                {
                    logger.WarnFormat("{0} is not valid current version profile",path);
                }
                finally
                {
                    textReader.Close();
                }
                if (profile == null)
                {
                    profile = LoadVersion1SearchProfile(path, metaData);
                }
                return profile;
            }

            return null;
        }

        /// <summary>
        /// Ensures a LayoutTemplate folder exists beside the profile's category folder, then saves
        /// the grid view's layout there as XML.
        /// </summary>
        public static void SaveGridControlLayout(SearchProfile profile, string fileName, TreeView.SearchType searchType,GridView gridView)
        {
            string path = GetSanitisedPathName(fileName, profile.SelectedAssetCategoryName, searchType);
            string profileDirectoryPath = Path.GetDirectoryName(path) + "\\LayoutTemplate";
            if (!Directory.Exists(profileDirectoryPath))
                createDirectory(profileDirectoryPath);
            string layoutPath =GetSanitisedLayoutTemplatePathName(profile);
            gridView.SaveLayoutToXml(layoutPath);
        }

        /// <summary>
        /// Example: a profile named Daily stored at ...\Pumps\Daily.xml gives
        /// ...\Pumps\LayoutTemplate\DailyLayoutTemplate.xml, assuming sanitising leaves the name
        /// unchanged.
        /// </summary>
        public static string GetSanitisedLayoutTemplatePathName(SearchProfile searchProfile)
        {
            string sanitisedFileName = MDUtilities.GetSanitisedFileName(searchProfile.ProfileName) + "LayoutTemplate.xml";
            string path = String.Concat(Path.GetDirectoryName(searchProfile.ProfilePath), Path.DirectorySeparatorChar,
                                        "LayoutTemplate", Path.DirectorySeparatorChar, sanitisedFileName);

            return path;
        }

        /// <summary>
        /// Uses the same folder as the grid layout template, but the file name is just the
        /// sanitised profile name, with no suffix or extension.
        /// </summary>
        internal static string GetPivotReportLayoutPathName(SearchProfile searchProfile)
        {
            string sanitisedFileName = MDUtilities.GetSanitisedFileName(searchProfile.ProfileName);
            string path = String.Concat(Path.GetDirectoryName(searchProfile.ProfilePath), Path.DirectorySeparatorChar,
                            "LayoutTemplate", Path.DirectorySeparatorChar, sanitisedFileName);
            return path;
        }

        /// <summary>
        /// Parses the older XML format into a new profile, moves the source file aside and, on
        /// success, writes the profile back in the current format. Any exception while parsing,
        /// including a missing selectedFields or filterString element, leaves the profile null.
        /// Exceptions from creating folders, and File.Move failures other than IOException,
        /// propagate to the caller.
        /// </summary>
        internal static SearchProfile LoadVersion1SearchProfile(string profilePath, IAssetCategoryMetadata assetCategoryMetaData)
        {
            SearchProfile profile=new SearchProfile();
            try
            {
                XmlDocument xmlDocument = DataExchangeXMLFileLoad(profilePath);
                //get the selectd fields
                XmlNode xmlSelectedFieldList = xmlDocument.GetElementsByTagName("selectedFields")[0];
                //selected Tab name list.
                XmlNodeList xmlSelectedFieldListChildren = xmlSelectedFieldList.ChildNodes;

                // Maps each tab name to the selected field names, read from the name attributes of
                // the tab nodes and of their child nodes.
                var initialRequiredFields = new Dictionary<string, string[]>(xmlSelectedFieldListChildren.Count);

                foreach (XmlNode node in xmlSelectedFieldListChildren)
                {
                    XmlNodeList childNodes = node.ChildNodes;
                    var requiredFields = new List<string>(childNodes.Count);
                    foreach (XmlNode childNode in childNodes)
                    {
                        if (childNode != null && childNode.Attributes != null)
                        {
                            var fieldName = childNode.Attributes.GetNamedItem("name").Value;
                            requiredFields.Add(fieldName);
                        }
                    }
                    if (node.Attributes != null)
                    {
                        var tabName = node.Attributes.GetNamedItem("name").Value;
                        initialRequiredFields.Add(tabName, requiredFields.ToArray());
                    }
                }
                //filter string
                XmlNode xmlFilterStringNode = xmlDocument.GetElementsByTagName("filterString")[0];
                profile.FilterString = xmlFilterStringNode.InnerText;

                //isInvisibleAssetIncluded
                var xmlIsInvisibleAssetIncluded = xmlDocument.GetElementsByTagName("isInvisibleAssetIncluded")[0];
                // isInvisibleAssetIncluded and hasArchivedData default to false when absent, while
                // reduceTree below defaults to true. Text that is not a boolean throws and
                // invalidates the whole profile.
                profile.IsInvisibleAssetIncluded = xmlIsInvisibleAssetIncluded != null &&
                                                   Convert.ToBoolean(xmlIsInvisibleAssetIncluded.InnerText);

                var xmlIsArchivedDataEnabled = xmlDocument.GetElementsByTagName("hasArchivedData")[0];
                profile.IsArchinvedDataEnabled = xmlIsArchivedDataEnabled != null &&
                                                 Convert.ToBoolean(xmlIsArchivedDataEnabled.InnerText);

                var xmlArchivedDate = xmlDocument.GetElementsByTagName("archivedDate")[0];
                if (xmlArchivedDate != null)
                {
                    // Convert.ToDateTime parses the text with the current culture's date format.
                    profile.ArchinvedDate = Convert.ToDateTime(xmlArchivedDate.InnerText);
                }
                var xmlReduceTree = xmlDocument.GetElementsByTagName("reduceTree")[0];
                profile.ReduceTree = xmlReduceTree == null || Convert.ToBoolean(xmlReduceTree.InnerText);

                var tabControlFieldMapping = new SerializableDictionary<string, string[]>();

                var tagGroupList = assetCategoryMetaData.DataMetadata.GetAllTabTags();

                // Every tab is copied into the new mapping. The filter is rewritten only for tabs
                // that are not tab tags of the category and whose name equals the display name of
                // one of its lists.
                foreach (var pair in initialRequiredFields)
                {
                    tabControlFieldMapping.Add(pair.Key, pair.Value);

                    //check is the field that required to filter tab.
                    if (!String.IsNullOrEmpty(profile.FilterString))
                    {
                        if (!tagGroupList.Contains(pair.Key))
                        {
                            var mdListMetaData =
                                    assetCategoryMetaData.GetAllMDListMetaData().FirstOrDefault(m => (m.UIMetadata.DisplayName == pair.Key));

                            if (mdListMetaData != null)
                            {
                                StringBuilder fieldNameList = new StringBuilder(profile.FilterString);

                                //replae all the hard coded name with the ref name.
                                //For example Asset.FacilityId is a hard coded value. which should be replaced
                                // by Asset.Asset.FacilityId
                                foreach (var field in mdListMetaData.DataMetadata.Fields)
                                {
                                    // Qualifies each bracketed field reference with the list
                                    // identifier: for a list with identifier L, [Cost] becomes
                                    // [L.Cost]. The replacement applies across the whole filter
                                    // string.
                                    fieldNameList.Replace(string.Format("[{0}]", field.RefName),
                                                          string.Format("[{0}.{1}]", mdListMetaData.Identifier, field.RefName));
                                }
                                profile.FilterString = fieldNameList.ToString();
                            }
                        }
                    }
                }
                profile.TabSelectedFieldsMappingList = tabControlFieldMapping;                
            }
            catch (Exception e)
            {
                profile = null;
                logger.Warn(e.Message);
            }
            var path = Path.GetDirectoryName(profilePath);
            string oldPath;
            if (profile == null)
            {
                // A file with the same name already in the target folder makes File.Move throw.
                // The file is then left in place and a valid profile is not written again.
                oldPath = path + "\\InvalidProfiles\\";
                if (!Directory.Exists(oldPath))
                    createDirectory(oldPath);
            }
            else
            {
                oldPath = path + "\\OldProfiles\\";
                if (!Directory.Exists(oldPath))
                    createDirectory(oldPath);
            }

            // The file keeps its name in the new folder, e.g. ...\Pumps\Daily.xml moves to
            // ...\Pumps\OldProfiles\Daily.xml.
            var oldPathName = oldPath + Path.GetFileName(profilePath);
            var moved = true;
            try
            {
                File.Move(profilePath, oldPathName);
            }
            catch (IOException e)
            {
                moved = false;
                logger.Warn(e.Message);
            }

            if (profile != null)
            {
                // Name, category and search type are rebuilt from the file's location, since the
                // parsed fields above do not include them. The category is the last folder name,
                // e.g. ...\AdvancedSearch\Pumps gives Pumps.
                var profileName = Path.GetFileNameWithoutExtension(profilePath);
                profile.ProfileName = profileName;
                var paths = path.Split(Path.DirectorySeparatorChar);
                var acName = paths.Last();
                profile.SelectedAssetCategoryName = acName;
                profile.ProfilePath = profilePath;
                // Written under the same search type as the folder the file came from.
                var searchType = paths.Length > 1 && paths[paths.Length - 2] == TreeView.SearchType.BookingAssetSearch.ToString()
                                     ? TreeView.SearchType.BookingAssetSearch
                                     : TreeView.SearchType.AdvancedSearch;
                if (moved)
                    SaveSearchProfile(profile, profileName, searchType);
            }
            else
            {
                logger.WarnFormat("{0} is not valid version 1 profile", profilePath);
            }
            return profile;
        }

        /// <summary>
        /// XmlResolver is set to null so that no external resources, such as external DTDs or
        /// entities, are fetched while parsing. When the first profile element has attributes, its
        /// profileType must be SearchProfile, otherwise an exception is thrown and the caller
        /// treats the file as invalid. A document with no profile element passes unchecked.
        /// </summary>
        private static XmlDocument DataExchangeXMLFileLoad(string filePath)
        {
            var xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(filePath);

            XmlNodeList profileTypeNodes = xmlDoc.GetElementsByTagName("profile");
            if (profileTypeNodes.Count > 0)
            {
                var profileTypeNode = profileTypeNodes[0];
                if (profileTypeNode.Attributes != null)
                {
                    var profileType = profileTypeNode.Attributes.GetNamedItem("profileType").Value;
                    // validate this is a saved search profile
                    if (profileType != "SearchProfile")
                        throw new Exception("The selected profile file is an invalidated search profile.");
                }
            }

            return xmlDoc;
        }
    }
}
