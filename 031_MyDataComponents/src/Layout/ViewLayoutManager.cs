/*
 * Saves and restores DevExpress grid view layouts as XML files, one file per view caption, in
 * either a shared folder or a per-user local folder. Each save, load, check or remove call first
 * resolves a path through GetLayoutPath. That step moves files from older folder orderings into
 * the current one, then picks the shared file if it exists and the local one otherwise. The
 * constructor sets both folder roots once, and every later call reads them. The string overloads
 * also fall back to the local folder when a shared save fails, and prefer the newer file when
 * loading.
 */
using System;
using System.IO;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using MyData.Util;
using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace MyData.Components.Layout
{
    public class ViewLayoutManager
    {
        #region Variable Declaration
        private static readonly log4net.ILog logger = log4net.LogManager.GetLogger(typeof(ViewLayoutManager));
        /// <summary>
        /// Looked up once from the component registry; only whether it is null matters, because
        /// that decides whether the local root is set at all.
        /// </summary>
        private Cysalix.Common.ApplicationCustomization.IApplicationResourceDescriptor _applicationResourceDescriptor;
        /// <summary>
        /// Per-user root ending in a backslash; it stays null when the component lookup returns
        /// null.
        /// </summary>
        private string _layoutPathLocal;
        /// <summary>
        /// Shared root: the shared data directory plus "Layout\", set on every construction.
        /// </summary>
        private string _layoutPathShare;

        #endregion

        #region Constructors

        public ViewLayoutManager()
        {
            SetLayoutPath();
        }
        
        #endregion

        #region Methods

        private void SetLayoutPath()
        {
            // The trailing backslash matters because file paths are built by plain concatenation
            // with the next folder name.
            _layoutPathShare = string.Format(@"{0}\Layout\", MDUtilities.MDPSharedDirPath);

            _applicationResourceDescriptor = AppToolKit.GetInstance().GetComponent("Cysalix.Common.ApplicationCustomization.IApplicationResourceDescriptor") as Cysalix.Common.ApplicationCustomization.IApplicationResourceDescriptor;
            if (_applicationResourceDescriptor != null)
            {
                _layoutPathLocal = string.Format(@"\Cysalix\{0}\Layout\", "MyData Premium");
                string pathFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                // Prefixing the roaming application data folder turns the relative fragment into
                // an absolute path under the user's profile.
                _layoutPathLocal = _layoutPathLocal.Insert(0, pathFolder);
            }
        }

        /// <summary>
        /// Views without a caption are skipped because the caption becomes the file name. This
        /// overload saves to the shared file when it already exists and to the local one otherwise;
        /// nothing is caught here, so write failures reach the caller.
        /// </summary>
        public void SaveLayout(BaseView view, UserControl parentControl, Form parentForm)
        {
            if (String.IsNullOrEmpty(view.ViewCaption))
                return;
            var path = GetLayoutPath(view, parentControl, parentForm);
            CheckLayoutDirectoryPathExisting(path);
            view.SaveLayoutToXml(path);
        }

        /// <summary>
        /// Makes the same shared-or-local choice, keyed by view type and parent name instead of
        /// control and form.
        /// </summary>
        public void SaveLayout(BaseView view, string viewType, string parentName)
        {
            if (String.IsNullOrEmpty(view.ViewCaption))
                return;
            try
            {
                var path = GetLayoutPath(view.ViewCaption, viewType, parentName);

                CheckLayoutDirectoryPathExisting(path);

                view.SaveLayoutToXml(path);
            }
            catch (Exception ex)
            {
                // Errors whose message lacks "denied" are shown first; in every case the user is
                // then asked whether to write to the local file instead.
                if (!ex.Message.Contains("denied"))
                {
                    XtraMessageBox.Show(ex.Message, "Can't Save to Shared Template", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                DialogResult result = XtraMessageBox.Show("Shared template is read only. Do you want to save the changes to local template?", "Can't Save to Shared Template", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.No)
                {
                    return;
                }
                // The fallback targets the local root directly, skipping the shared check, and
                // failures here are not caught.
                var path = GetFileFullPath(_layoutPathLocal, view.ViewCaption, viewType, parentName);
                CheckLayoutDirectoryPathExisting(path);
                view.SaveLayoutToXml(path);
            }
        }

        /// <summary>
        /// Reads whichever file GetLayoutPath picks and does nothing if that file is absent; any
        /// failure is only logged.
        /// </summary>
        public void LoadLayout(BaseView view, UserControl parentControl, Form parentForm)
        {
            if (String.IsNullOrEmpty(view.ViewCaption))
                return;
            string path = string.Empty;
            try
            {
                path = GetLayoutPath(view, parentControl, parentForm);

                if (File.Exists(path))
                {
                    view.RestoreLayoutFromXml(path);
                }
            }
            catch (Exception ex)
            {
                logger.ErrorFormat("Failed to load the layout file : {0}. Error deatails : {1}", path, ex);
            }
        }

        /// <summary>
        /// Restores the newer of the local and shared files.
        /// </summary>
        public void LoadLayout(BaseView view, string layoutType, string parentName)
        {
            if (String.IsNullOrEmpty(view.ViewCaption))
                return;
            string path = string.Empty;
            try
            {
                // MinValue for a missing local file makes any existing shared file win the
                // comparison.
                var localLastWriteTime = DateTime.MinValue;
                var localFilePath = GetFileFullPath(_layoutPathLocal, view.ViewCaption, layoutType, parentName);
                path = localFilePath;
                if (File.Exists(localFilePath))
                {
                    localLastWriteTime = File.GetLastWriteTimeUtc(localFilePath);

                }
                // When no shared file exists this returns the local path, so a local-only layout
                // is still restored: both timestamps then come from the same file, the comparison
                // is not greater, and the else branch loads it.
                var sharedFilePath = GetLayoutPath(view.ViewCaption, layoutType, parentName);
                path = sharedFilePath;
                if (!File.Exists(sharedFilePath))
                {
                    // Reached only when neither the shared nor the local file exists.
                    return;
                }
               
                var sharedLastWriteTime = File.GetLastWriteTimeUtc(sharedFilePath);
                
                // Ties go to the shared file.
                if(localLastWriteTime > sharedLastWriteTime)
                {
                    view.RestoreLayoutFromXml(localFilePath);
                }
                else
                {
                    view.RestoreLayoutFromXml(sharedFilePath);
                }
               
            }
            catch (Exception ex)
            {
                logger.ErrorFormat("Failed to load the layout file : {0}. Error deatails : {1}", path, ex);
            }
        }

        /// <summary>
        /// Moves a layout from an older path to the current one and overwrites any file already at
        /// the new path. A missing old file or identical paths make it a no-op, and errors are
        /// logged rather than thrown.
        /// </summary>
        private void MigrateConfigFile(string oldPath, string newPath)
        {
            // check that the layout file exists
            if (!File.Exists(oldPath))
                return;
            // check that the layout file is not in the right location
            if (oldPath == newPath)
                return;

            //- migrate the config file 
            try
            {
                // make sure the new directory exists

                CheckLayoutDirectoryPathExisting(newPath);

                // if the new file exists, delete it
                if (File.Exists(newPath))
                    File.Delete(newPath);
                // move the old file to the new file path
                File.Move(oldPath, newPath);
            }
            catch (Exception ex)
            {
                logger.ErrorFormat("Failed to migrate config file: {0}", ex);
            }
        }

        /// <summary>
        /// Every call first tries to migrate older layouts into place under both roots, then
        /// returns the shared path if that file exists and the local path otherwise. The first pair
        /// of migrations looks in folders named after the control's and form's type names, the
        /// second in folders named after their Name values.
        /// </summary>
        private string GetLayoutPath(BaseView view, UserControl parentControl, Form parentForm)
        {
            string localPath = GetFileFullPath(_layoutPathLocal, view, parentControl, parentForm);
            string sharedPath = GetFileFullPath(_layoutPathShare, view, parentControl, parentForm);

            MigrateConfigFile(GetFileFullPath_164(_layoutPathLocal, view, parentControl, parentForm), localPath);
            MigrateConfigFile(GetFileFullPath_164(_layoutPathShare, view, parentControl, parentForm), sharedPath);

            MigrateConfigFile(GetFileFullPathAlt_164(_layoutPathLocal, view, parentControl, parentForm), localPath);
            MigrateConfigFile(GetFileFullPathAlt_164(_layoutPathShare, view, parentControl, parentForm), sharedPath);


            var sharedFilePath = GetFileFullPath(_layoutPathShare, view, parentControl, parentForm);
            if (!File.Exists(sharedFilePath))
                return GetFileFullPath(_layoutPathLocal, view, parentControl, parentForm);
            else
                return sharedFilePath;
        }

        /// <summary>
        /// Older files sit under layoutType\parentName and current ones under
        /// parentName\layoutType. For example, type "Grid", parent "Assets" and caption "Orders"
        /// move "&lt;root&gt;Grid\Assets\Orders.xml" to "&lt;root&gt;Assets\Grid\Orders.xml".
        /// </summary>
        private string GetLayoutPath(string viewName, string layoutType, string parentName)
        {
            
            MigrateConfigFile(GetFileFullPath_164(_layoutPathLocal, viewName, layoutType, parentName), GetFileFullPath(_layoutPathLocal, viewName, layoutType, parentName));
            MigrateConfigFile(GetFileFullPath_164(_layoutPathShare, viewName, layoutType, parentName), GetFileFullPath(_layoutPathShare, viewName, layoutType, parentName));

           
            var sharedFilePath = GetFileFullPath(_layoutPathShare, viewName, layoutType, parentName);
            if (!File.Exists(sharedFilePath))
                return GetFileFullPath(_layoutPathLocal, viewName, layoutType, parentName);
            else
                return sharedFilePath;
        }

        /// <summary>
        /// Reading Name is guarded so that a control which throws on it still yields a path, using
        /// "UnknownControl" for the form and "UnknownParent" for the control. A null form or
        /// control gives a null name, which string.Format writes as an empty folder segment.
        /// </summary>
        private string GetFileFullPath(string layoutPath, BaseView view, UserControl parentControl, Form parentForm)
        {
            string parentFormName;
            try
            {
                parentFormName = parentForm == null ? null : parentForm.Name;
            }
            catch (Exception ex)
            {
                logger.InfoFormat("Unknown Layout title: {0}", ex);
                parentFormName = "UnknownControl";
            }
            
            string parentControlName;
            try
            {
                parentControlName = parentControl == null ? null : parentControl.Name;
            }
            catch (Exception ex)
            {
                logger.InfoFormat("Unknown Layout parent: {0}", ex);
                parentControlName = "UnknownParent";
            }
            var viewName = view.ViewCaption;

            // The arguments land crosswise on the callee's parameters, so the resulting path is
            // the root, then the control name, then the form name, then the caption plus ".xml".
            return GetFileFullPath(layoutPath, viewName, parentFormName, parentControlName);
        }
        // Methods that support saving grids whose caption/type has changed
        #region Changed Caption/Type
        private string GetFileFullPath(string layoutPath, string viewName, string parentControlName, string parentFormName)
        {
            // Joins the root, parentFormName, parentControlName and view name with backslashes;
            // the root supplies its own trailing backslash.
            return string.Format(@"{0}{1}\{2}\{3}{4}", layoutPath, parentFormName, parentControlName, viewName, ".xml");
        }

        private string GetFileFullPath_164(string layoutPath, BaseView view, UserControl parentControl, Form parentForm)
        {
            //for the sake of backwards compatibility
            var parentFormName = parentForm != null ? parentForm.GetType().ToString() : null;
            // GetType().ToString() gives the full type name including the namespace, so these
            // folders are keyed by class rather than by instance name.
            var parentControlName = parentControl != null ? parentControl.GetType().ToString() : null;
            var viewName = view.ViewCaption;

            return GetFileFullPath_164(layoutPath, viewName, parentControlName, parentFormName);
        }

        private string GetFileFullPathAlt_164(string layoutPath, BaseView view, UserControl parentControl, Form parentForm)
        {
            var parentFormName = parentForm != null ? parentForm.Name : null;
            var parentControlName = parentControl != null ? parentControl.Name : null;
            var viewName = view.ViewCaption;
            return GetFileFullPath_164(layoutPath, viewName, parentControlName, parentFormName);
        }

        /// <summary>
        /// Same shape as the current format, but with the two folder segments in the opposite
        /// order.
        /// </summary>
        private string GetFileFullPath_164(string layoutPath, string viewName, string parentControlName, string parentFormName)
        {
            return string.Format(@"{0}{1}\{2}\{3}{4}", layoutPath, parentControlName, parentFormName, viewName, ".xml");
        }
        #endregion

        /// <summary>
        /// Creates the file's containing folder, including any missing parents, before a save or
        /// move.
        /// </summary>
        private void CheckLayoutDirectoryPathExisting(string path)
        {           
            string dir = Path.GetDirectoryName(path);
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
        }
        #endregion

        // Methods for use in the ControlDesigner
        #region ControlDesigner
        internal bool IsLayoutExisted(GridView assetRecordGridView, string LAYOUT_TYPE, string parentName)
        {
            // True when the shared file exists or, failing that, the local one, since
            // GetLayoutPath falls back to the local path; the call may also migrate old files.
            var path = GetLayoutPath(assetRecordGridView.ViewCaption, LAYOUT_TYPE, parentName);
            return File.Exists(path);
        }

        /// <summary>
        /// Deletes only the one file GetLayoutPath picks, the shared one when present, so a local
        /// copy survives deletion of the shared one; errors are shown to the user.
        /// </summary>
        internal void RemoveLayout(GridView assetRecordGridView, string LAYOUT_TYPE, string parentName)
        {
            try
            {
                var path = GetLayoutPath(assetRecordGridView.ViewCaption, LAYOUT_TYPE, parentName);

                if (File.Exists(path))
                {
                    File.Delete(path);
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, "Can't Delete Layout", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
    }
}
