/*
 * Hosts one tab page per object type, each holding a DomainObjectViewerUserControl, and tracks
 * validation errors through an error manager. The public AddObject and RemoveObject go through
 * DomainViewerPresenter, which calls back into the internal CreateUIControl, AddTabPage,
 * GetUIControl and RemoveTabPage. controlDictionary records which type owns which viewer.
 */
using System;
using System.Collections.Generic;
using Cysalix.DataExchange.Core.Util;
using DevExpress.XtraTab;

namespace Cysalix.Controls.DataExchange.DomainObjectViewer
{
    public partial class DomainViewerUserControl : DevExpress.XtraEditors.XtraUserControl
    {
        readonly DomainViewerPresenter presenter;
        /// <summary>
        /// Holds at most one viewer per type; CreateUIControl checks this before adding.
        /// </summary>
        readonly Dictionary<Type, DomainObjectViewerUserControl> controlDictionary = new Dictionary<Type, DomainObjectViewerUserControl>();
 

        public DomainViewerUserControl()
        {
            InitializeComponent();
            presenter = new DomainViewerPresenter(this);
        }

        public void AddObject(Type objectType, string title, Dictionary<object, bool> objects, IEnumerable<KeyValuePair<DisplayDescriptor, bool>> displayDescriptors)
        {
            presenter.AddObject(objectType, title, objects, displayDescriptors);
        }
      

        public void RemoveObject(Type objectType)
        {
            presenter.RemoveObject(objectType);
        }


        #region Public and Internal Methods

        public bool IsValid { get { return !this.errorManager.HasErrors; } }

        #region Paging methods

        internal object GetUIControl(Type objectType)
        {
            if (controlDictionary.ContainsKey(objectType))
            {
                return controlDictionary[objectType];
            }
            return null;
        }


        internal object CreateUIControl(Type objectType, Dictionary<object, bool> objs, IEnumerable<KeyValuePair<DisplayDescriptor, bool>> displayDescriptors)
        {
            var control = GetUIControl(objectType); 
            // An existing viewer for the type is returned unchanged, and the new objects and
            // descriptors are ignored.
            if (control != null) return control;

            DomainObjectViewerUserControl viewer = new DomainObjectViewerUserControl();
            viewer.Initialise(objs, displayDescriptors);
            controlDictionary.Add(objectType, viewer);

            return viewer;
        }

        internal void AddTabPage(object control, string title)
        {
            DomainObjectViewerUserControl viewer = (DomainObjectViewerUserControl)control;
            // A viewer that already sits on a page keeps that page.
            if (viewer.Parent is XtraTabPage) return;
            XtraTabPage page = xtraTabControl1.TabPages.Add(title);
            viewer.Dock = System.Windows.Forms.DockStyle.Fill;
            page.Controls.Add(viewer);
            // Called after the viewer is placed on its page, so ManagerAllErrors runs with the new
            // grid in the control tree.
            this.errorManager.ManagerAllErrors();
        }

        internal void RemoveTabPage(object control)
        {
            if (control == null) return;
            DomainObjectViewerUserControl viewer = (DomainObjectViewerUserControl)control;
            // The viewer's parent is the page that AddTabPage created for it.
            XtraTabPage page = (XtraTabPage)viewer.Parent;
            xtraTabControl1.TabPages.Remove(page);
            this.errorManager.RemoveComponent(viewer.Grid);
            // The entry is found by its value. The loop stops right after the removal, before the
            // enumerator moves on.
            foreach (var pair in controlDictionary)
            {
                if (pair.Value == viewer)
                {
                    controlDictionary.Remove(pair.Key);
                    break;
                }
            }
            viewer.Dispose();
            page.Dispose();
        }

        #endregion Paging method


        public void FocusError()
        {
            // Columns that hold errors are shown first, so focusing the first error does not land
            // in a hidden column.
            MakeAllColumnsInErrorVisible();
            errorManager.FocusFirstError();
        }

        public void MakeAllColumnsInErrorVisible()
        {
            //Event when no error is occuring. take all tabs and make all columns in error visible
            foreach (var item in this.controlDictionary)
            {
                item.Value.MakeAllColumnsInErrorVisible();
            }
        }

        #endregion Public and Internal Methods
    }
}
