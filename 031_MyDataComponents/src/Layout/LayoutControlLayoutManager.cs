/*
 * Saves and restores DevExpress LayoutControl arrangements as XML files, along with per-category
 * lists of asset view tab ids. SetLayoutManagerType recomputes two base folders. One is shared,
 * under the application's shared directory. The other is local, under the user's roaming
 * application data, and is set only when an application resource descriptor is registered. Every
 * save or load first resolves a file path: an existing file in the shared folder is used,
 * otherwise the local path. For layout controls, this step also moves files from an older
 * LayoutControl subfolder into the current location. Failures of the XML save and restore calls
 * are logged as warnings instead of thrown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraLayout;
using Cysalix.Common.ApplicationCustomization;
using MyData.Util;
using System.Xml.Serialization;
using System.Xml;
using System.IO;
using System.Text;
using log4net;

namespace MyData.Components.Layout
{
    using Control = System.Windows.Forms.Control;

    public class LayoutControlLayoutManager
    {
        /// <summary>
        /// Base folder for files shared by all users, ending in a backslash so subfolders and file
        /// names can be appended directly.
        /// </summary>
        private string _layoutPathShare;
        /// <summary>
        /// Per-user base folder, null until a resource descriptor is found; while unset, the path
        /// builders return null for the local candidate.
        /// </summary>
        private string _layoutPathLocal;
        private static readonly ILog logger = LogManager.GetLogger(typeof(LayoutControlLayoutManager));

        private LayoutManagerType layoutManagerType;
        
        

        #region Constructors

        /// <summary>
        /// Defaults to the Global manager type.
        /// </summary>
        public LayoutControlLayoutManager()
            : this(LayoutManagerType.Global)
        {
        }

        public LayoutControlLayoutManager(LayoutManagerType type)
        {
            SetLayoutManagerType(type);
        }

        #endregion

        #region public methodes

        public void SetLayoutManagerType(LayoutManagerType type)
        {
            layoutManagerType = type;
            // Paths are recomputed on every type change: the shared folder always, and the local
            // one only if a descriptor is registered at that moment.
            SetLayoutPath();
        }

        #endregion

        #region private methodes

        /// <summary>
        /// Moves a layout file from an older location to its current one, replacing any file
        /// already there. Does nothing when the old file is absent, including a null path. IO
        /// failures are logged rather than thrown, so a failed move never blocks the save or load
        /// that triggered it.
        /// </summary>
        private void MigrateConfigFile(string oldPath, string newPath)
        {
            if (!File.Exists(oldPath)) return;
            try
            {
                // The target folder is created first because File.Move fails when the destination
                // directory does not exist.
                CheckLayoutDirectoryPathExisting(newPath);
                // File.Move will not overwrite, so an existing target is removed; the file from
                // the older location wins.
                if (File.Exists(newPath)) File.Delete(newPath);
                File.Move(oldPath, newPath);
            }
            catch (Exception e)
            {
                logger.ErrorFormat("Failed to migrate config file: {0}", e);
            }
        }

        private void SetLayoutPath()
        {
            _layoutPathShare = string.Format("{0}\\Layout\\", MDUtilities.MDPSharedDirPath);

            // The descriptor is only tested for presence; none of its members are read here.
            IApplicationResourceDescriptor resDescriptor = AppToolKit.GetInstance().GetComponent(typeof(IApplicationResourceDescriptor).FullName) as IApplicationResourceDescriptor;

            if (resDescriptor != null)
            {
                string appData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                // Produces a folder under the roaming application data path that ends in \Layout\,
                // matching the backslash convention of the shared path.
                _layoutPathLocal = string.Format("{0}\\Cysalix\\{1}\\Layout\\", appData, "MyData Premium");
            }
        }

        /// <summary>
        /// Writes the control's current arrangement to the resolved file. The shared file is chosen
        /// only if it already exists, so new layouts land in the local folder while an existing
        /// shared layout is overwritten in place. Returns silently when no path can be built, for
        /// example when the control has no Text.
        /// </summary>
        public void SaveLayout(LayoutControl layoutControl, string assetName, Control parentControl, Form parentForm)
        {
            string layoutFile = GetLayoutPath(layoutControl, assetName, parentControl, parentForm);
            if (layoutFile == null) return;

            // The XML writer needs the directory to exist; errors while creating it are not caught
            // here.
            CheckLayoutDirectoryPathExisting(layoutFile);

            try { layoutControl.SaveLayoutToXml(layoutFile); }
            catch
            {
                logger.WarnFormat("Can't save layout for layout: {0}, from path: {1}", layoutControl.Text, layoutFile);
            }
        }

        /// <summary>
        /// Restores from the resolved file if it exists. Otherwise falls back to an embedded
        /// default layout named by an MDLayoutControl's DefaultLayout. A null path from
        /// GetLayoutPath counts as missing, because File.Exists returns false for null.
        /// </summary>
        public void LoadLayout(LayoutControl layoutControl, string assetName, Control parentControl, Form parentForm)
        {
            string layoutFile = GetLayoutPath(layoutControl, assetName, parentControl, parentForm);
            if (File.Exists(layoutFile))
            {
                try { layoutControl.RestoreLayoutFromXml(layoutFile); }
                catch (Exception)
                {
                    logger.WarnFormat("Can't load layout for layout: {0}, from path: {1}", layoutControl.Text, layoutFile);
                }
            }
            else
            {
                MDLayoutControl mdLayoutControl = layoutControl as MDLayoutControl;
                // Plain LayoutControls, and MDLayoutControls without a default, keep their
                // design-time arrangement.
                if (string.IsNullOrEmpty(mdLayoutControl?.DefaultLayout))
                    return;

                // Example: DefaultLayout "Asset.xml" becomes the resource name
                // MyData.Components.Layout.Asset.xml in this assembly.
                string layoutResourceName = "MyData.Components.Layout." + mdLayoutControl.DefaultLayout;
                Stream layoutResource = GetType().Assembly.GetManifestResourceStream(layoutResourceName);
                layoutControl.RestoreLayoutFromStream(layoutResource);
            }
        }

        /// <summary>
        /// Builds the shared and local candidate paths, migrates any old-style files into both, and
        /// returns the shared path only if a file exists there. Migration runs on every call, so it
        /// happens the first time each layout is saved or loaded.
        /// </summary>
        private string GetLayoutPath(LayoutControl layoutControl, string assetName, Control parentControl, Form parentForm)
        {
            string layoutFile = GetFileFullPath(_layoutPathShare, layoutControl, assetName, parentControl, parentForm);
            string localLayoutFile = GetFileFullPath(_layoutPathLocal, layoutControl, assetName, parentControl, parentForm);

            MigrateConfigFile(GetFileFullPath($"{_layoutPathShare}LayoutControl\\", layoutControl, assetName, parentControl, parentForm), layoutFile);
            MigrateConfigFile(GetFileFullPath($"{_layoutPathLocal}LayoutControl\\", layoutControl, assetName, parentControl, parentForm), localLayoutFile);

            // Can be null when the shared file is absent and the local path could not be built.
            return File.Exists(layoutFile) ? layoutFile : localLayoutFile;
        }

        /// <summary>
        /// Uses the base folder, then the asset, form and parent control names as optional
        /// subfolders, with the control's Text as the file name. Example: base …\Layout\, asset
        /// "Pump", form "MainForm", no parent control and Text "Details" give
        /// …\Layout\Pump\MainForm\Details.xml. Returns null if the control has no Text or the base
        /// folder is unset.
        /// </summary>
        private string GetFileFullPath(string layoutPath, LayoutControl layoutControl, string assetName, Control parentControl, Form parentForm)
        {
            if (string.IsNullOrEmpty(layoutControl.Text)) return null;
            if (string.IsNullOrEmpty(layoutPath))
                return null;

            string parentFormName = parentForm == null ? null : parentForm.Name;
            string parentContorlName = parentControl == null ? null : parentControl.Name;
            string layoutControlName = layoutControl.Text;

            var sb = new StringBuilder();
            sb.Append(layoutPath);
            // Null or empty parts are skipped instead of producing empty folder names.
            if (!String.IsNullOrEmpty(assetName)) sb.Append(assetName).Append(@"\");
            if (!String.IsNullOrEmpty(parentFormName)) sb.Append(parentFormName).Append(@"\");
            if (!string.IsNullOrEmpty(parentContorlName)) sb.Append(parentContorlName).Append(@"\");
            sb.Append(layoutControlName).Append(".xml");
            return sb.ToString();
        }

        #endregion

        #region Save & Load AssetView Layout
        /// <summary>
        /// Serializes the tab list and writes it to the resolved AssetViewLayout.xml; serialization
        /// and write errors are logged.
        /// </summary>
        public void SaveAssetViewLayout(string assetCategory, List<AssetRecordTabPage> tabconfigList)
        {
            string layoutfile = GetLayoutPath(assetCategory);
            if (layoutfile == null) return;

            CheckLayoutDirectoryPathExisting(layoutfile);

            try
            {
                var xmlDoc = new XmlDocument();
                var ser = new XmlSerializer(tabconfigList.GetType());

                // Serializing to memory and reloading into an XmlDocument lets XmlDocument.Save
                // write the file, replacing any existing content.
                using (var stream = new MemoryStream())
                {
                    ser.Serialize(stream, tabconfigList);
                    stream.Position = 0;
                    xmlDoc.Load(stream);
                    xmlDoc.Save(layoutfile);
                }
            }
            catch
            {
                logger.WarnFormat("Can't save asset view layout for {0} from path: {1}", assetCategory, layoutfile);
            }
        }

        /// <summary>
        /// Returns the stored tab list, or an empty list when the path is null, the file is absent
        /// or deserialization fails, so callers never receive null.
        /// </summary>
        public List<AssetRecordTabPage> LoadAssetViewLayout(string assetCategory)
        {
            string layoutFile = GetLayoutPath(assetCategory);
            if (System.IO.File.Exists(layoutFile))
            {
                try
                {
                    // The explicit root name matches the default root element XmlSerializer writes
                    // for a List<AssetRecordTabPage>, which is what SaveAssetViewLayout produces.
                    var ser = new XmlSerializer(typeof(List<AssetRecordTabPage>), new XmlRootAttribute("ArrayOfAssetRecordTabPage"));
                    string result;
                    using (var reader = new StreamReader(layoutFile))
                    {
                        result = reader.ReadToEnd();
                    }

                    var stringReader = new StringReader(result);
                    var configCol = (List<AssetRecordTabPage>)ser.Deserialize(stringReader);

                    return configCol;
                }
                catch (Exception)
                {
                    logger.WarnFormat("Can't load asset view layout for {0} from path: {1}", assetCategory, layoutFile);
                }
            }
            return new List<AssetRecordTabPage>();
        }

        /// <summary>
        /// Uses the same shared-first rule as the layout overload, without migration. The file is
        /// &lt;base&gt;&lt;category&gt;\AssetViewLayout.xml, and the local candidate is null when
        /// no local folder is set.
        /// </summary>
        private string GetLayoutPath(string assetCategory)
        {
            var sb = new StringBuilder();
            var layoutfile = sb.Append(_layoutPathShare).Append(assetCategory).Append(@"\AssetViewLayout.xml").ToString();

            sb = new StringBuilder();
            var localfile = string.IsNullOrEmpty(_layoutPathLocal) ? null : sb.Append(_layoutPathLocal).Append(assetCategory).Append(@"\AssetViewLayout.xml").ToString();

            return System.IO.File.Exists(layoutfile) ? layoutfile : localfile;
        }
        #endregion Save & Load AssetView Layout

        /// <summary>
        /// Check if layout directory existing. By given a full path of layout file
        /// </summary>
        /// <param name="path"></param>
        private static void CheckLayoutDirectoryPathExisting(string path)
        {
            if (string.IsNullOrEmpty(path)) return;

            var directoryPath = Path.GetDirectoryName(path);
            // The directory part is null for a root path and empty for a bare file name; in both
            // cases there is nothing to create.
            if (string.IsNullOrEmpty(directoryPath)) return;
            if (!Directory.Exists(directoryPath))
            {
                Directory.CreateDirectory(directoryPath);
            }
        }
    }

    /// <summary>
    /// Element of the serialized asset view layout; only the tab identifier is persisted.
    /// </summary>
    public class AssetRecordTabPage
    {
        public string TabId { get; set; }
    }
}
