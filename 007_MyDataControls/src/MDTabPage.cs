using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Cysalix.Controls.Utilities;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.Utils;
using DevExpress.XtraTab;

namespace MyData.Controls
{
    public class MDTabPage : XtraTabPage
    {
        private readonly List<string> _searchControlName = new List<string>() { "enableFilterChB", "keywordsMRUEdit", "clearFilterButton", "advancedFilterButton" };
        private string group = "All";
        
        public string Group
        {
            get { return group; }
            set { group = value; }
        }
        
        // MD 7.0
        public bool CanEdit
        {
            // These setters only work on controls already in the read-only cache. Before the page
            // has first gone read-only, the cache is empty and they change nothing.
            set { SetButtonReadOnly("editButton", !value); }
        }

        public bool CanDelete
        {
            set { SetButtonReadOnly("deleteButton", !value); }
        }

        // OfflineMode
        public bool CanAdd
        {
            set { SetButtonReadOnly("addButton", !value); }
        }
        
        #region readOnly

        private bool readOnly;
        private readonly Dictionary<Control, bool> controlReadOnlyCache = new Dictionary<Control, bool>();

        [DefaultValue(false)]
        public bool ReadOnly
        {
            get { return readOnly; }
            set
            {
                // Setting the same value again does nothing. This keeps the cache from being
                // overwritten with states that are already read-only.
                if (readOnly == value)
                    return;

                // The current state of each control is saved before the page is locked, so it can
                // be restored exactly when read-only is turned off.
                OnReadOnlyChanging(value);
                readOnly = value;
                OnReadOnlyChanged();
            }
        }

        public MDTabPage() 
        {
            readOnly = false;
        }

        /// <summary>
        /// Enables all grid controls
        /// </summary>
        public void EnableGridControl()
        {
            // Changes only the live control. The cached value is untouched, so leaving read-only
            // restores the saved state.
            foreach (KeyValuePair<Control, bool> pair in controlReadOnlyCache)
            {
                if(pair.Key is GridControl)
                    pair.Key.SetReadOnly(false);
            }
        }

        /// <summary>
        /// Enables the search controls
        /// </summary>
        public void EnableSearchControl()
        {
            foreach(KeyValuePair<Control,bool> pair in controlReadOnlyCache)
            {
                if(_searchControlName.Contains(pair.Key.Name))
                    pair.Key.SetReadOnly(false);
            }
        }

        private void SetButtonReadOnly(string buttonName, bool readOnly)
        {
            foreach (var controlReadOnlyChache in controlReadOnlyCache)
            {
                if (controlReadOnlyChache.Key.Name == buttonName)
                {
                    UIHelper.SetReadOnly(controlReadOnlyChache.Key,readOnly);
                }
            }
        }

        private void OnReadOnlyChanging(bool newValue)
        {
            // store the controls if we want to go read only
            if (newValue)
            {
                refreshReadOnlyCache();
            }
        }

        private void refreshReadOnlyCache()
        {
            // The cache is rebuilt each time the page goes read-only, so controls added since the
            // last time are included.
            controlReadOnlyCache.Clear();

            var childControls = getChildControls();
            foreach (var childControl in childControls)
            {
                controlReadOnlyCache.Add(childControl, childControl.GetReadOnly());
            }
        }

        /// <summary>
        /// Gets all child controls of this page, except containers
        /// </summary>
        /// <returns>All child controls of this page</returns>
        private IEnumerable<Control> getChildControls()
        {
            IEnumerable<Control> descendantControls = Controls.GetControls<Control>();
            var childControls = new List<Control>(descendantControls);
            // Containers are left out, so only input controls have their state saved and restored.
            childControls.RemoveAll(UIHelper.IsContainerControl);
            return childControls;
        }

        /// <summary>
        /// Called when readOnly propertyvalue is changed
        /// </summary>
        protected void OnReadOnlyChanged()
        {
            if (!ReadOnly)
            {
                // Restores each control to the state it had before. A control that was already
                // read-only stays read-only.
                applyReadOnlyFromCache();
                return;
            }

            UIHelper.SetToReadOnly(this, true);
        }

        private void applyReadOnlyFromCache()
        {
            foreach (KeyValuePair<Control, bool> pair in controlReadOnlyCache)
            {
                pair.Key.SetReadOnly(pair.Value);
            }
        }
        #endregion


        /// <summary>
        /// Raises the Click event.
        /// </summary>
        /// <param name="e">An EventArgs that contains the event data.</param>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // Clicking the page gives focus to the page itself.
            Focus();
        }

        public override string ToString()
        {
            return Text;
        }
    }

    /// <summary>
    ///   	A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // This class was auto-generated by the StronglyTypedResourceBuilder
    // class via a tool like ResGen or Visual Studio.
    // To add or remove a member, edit your .ResX file then rerun ResGen
    // with the /str option, or rebuild your VS project.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class MDTabPageResource
    {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal MDTabPageResource()
        {
        }

        /// <summary>
        ///   	Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("MyData.Controls.MDTabPageResource", typeof(MDTabPageResource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   	Overrides the current thread's CurrentUICulture property for all
        ///   	resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static System.Drawing.Bitmap BIG_ASJB_WATERMARK
        {
            get
            {
                object obj = ResourceManager.GetObject("BIG_ASJB_WATERMARK", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
