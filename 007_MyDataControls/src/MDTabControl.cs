using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraTab;
using DevExpress.XtraTab.ViewInfo;
using MyData.Util;

namespace MyData.Controls
{
    /// <summary>
    /// This is a custom MyData TabControl that will wrap around the DevExpress TabControl
    /// </summary>
    public class MDTabControl : XtraTabControl
    {
        /// <summary>
        /// A constant string representing the "All" group 
        /// </summary>
        public const string AllGroupKey = "All";

        /// <summary>
        /// The group dictionary that will be containing subdictionaries for each group
        /// </summary>
        private readonly Dictionary<string, List<XtraTabPage>> _tabGroups;

        /// <summary>
        /// Private backing field for the DisplayGroup property.
        /// </summary>
        private string _displayGroup;

        private bool _allowTabPageMove;
        private Cursor tabMoveCursor;
        private Rectangle _mRectDragBoxFromMouseDown;
        private XtraTabPage _originalTp;
        private int _originalTpLoc;
        private bool _mIsDragging;
        public bool IsTabPageMoved;
        private int _paintCount;

        /// <summary>
        /// An event to be called when the display group has been changed.
        /// </summary>
        public event DisplayGroupChangedEventHandler DisplayGroupChanged;

        /// <summary>
        /// Delegate method that fires when a tabPage has been moved
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">TabDragEventArgs</param>
        public delegate void tabPageMoved(object sender, TabDragEventArgs e);

        /// <summary>
        /// Event that fires when a tabPage has been moved.
        /// </summary>
        [System.ComponentModel.Description("Fires when a tabPage has been moved to a new location.")]
        public event tabPageMoved TabPageMoved;

        /// <summary>
        /// The property that MyData's version is created for.
        /// We can set the Group we want to display and change the tab page display.
        /// </summary>
        public string DisplayGroup
        {
            get { return _displayGroup; }
            set
            {
                if (_displayGroup == value)
                    return;

                _displayGroup = value;
                OnDisplayGroupChanged();
            }
        }
        /// <summary>
        /// Raises the System.Windows.Forms.Control.ControlAdded event.
        /// </summary>
        /// <param name="e">A System.Windows.Forms.ControlEventArgs that contains the event data.</param>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);

            if (e.Control is MDTabPage)
            {
                AddNewTabPage((MDTabPage) e.Control);
            }
        }

        /// <summary>
        /// To be called when the DisplayGroup changed
        /// </summary>
        protected void OnDisplayGroupChanged()
        {
            // Every page is removed first so pages from the previous group never remain; the new
            // group's pages are then added in the order they were registered.
            TabPages.Clear();

            XtraTabPage[] result = GetTabPages(DisplayGroup);
            TabPages.AddRange(result);
            if (DisplayGroupChanged != null)
            {
                var e = new DisplayGroupChangedEventArgs(DisplayGroup);
                DisplayGroupChanged(e);
            }
        }

        /// <summary>
        /// Constructor for the MDTabControl object
        /// </summary>
        public MDTabControl()
        {
            // The "All" list exists from construction, so AddNewTabPage can always index it
            // without a key check.
            _tabGroups = new Dictionary<string, List<XtraTabPage>> {{AllGroupKey, new List<XtraTabPage>()}};
            _displayGroup = AllGroupKey;

            SizeChanged += control_SizeChanged;
        }

        protected override void Dispose(bool disposing)
        {
            SizeChanged -= control_SizeChanged;
            base.Dispose(disposing);
        }

        /// <summary>
        /// Runs once, on the first size change while visible with at least one page: selecting
        /// every page in turn makes each one create its contents, then the first page is
        /// reselected. The finally unhooks the handler even if a selection throws.
        /// </summary>
        private static void control_SizeChanged(object sender, EventArgs e)
        {
            var tabControl = sender as MDTabControl;
            if(tabControl != null && tabControl.Visible && tabControl.TabPages.Count > 0)
            {
                try
                {
                    foreach (XtraTabPage tabPage in tabControl.TabPages)
                    {
                        tabControl.SelectedTabPage = tabPage;
                    }
                    tabControl.SelectedTabPageIndex = 0;
                }
                finally
                {
                    tabControl.SizeChanged -= control_SizeChanged;
                }
            }
        }

        /// <summary>
        /// Raises the Control.Paint event.
        /// </summary>
        /// <param name="e">A PaintEventArgs that contains the event data.</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The count is reset to zero when the selection starts changing, so the first paint
            // after a switch keeps the composited style and later paints remove it.
            _paintCount++;

            // remove Composited style on next paint to prevent flickering (MD-3676)
            if (_paintCount > 1)
            {
                MDUtilities.RemoveComposite(this);
            }
        }

        /// <summary>
        /// To be called when the selected tabpage changing.
        /// </summary>
        /// <param name="sender">XtraTabControl</param>
        /// <param name="e">ViewInfoTabPageChangingEventArgs</param>
        protected override void OnSelectedPageChanging(object sender, ViewInfoTabPageChangingEventArgs e)
        {
            // Composited painting is switched on for the page change and kept until the second
            // paint that follows it.
            _paintCount = 0;
            MDUtilities.SetComposite(this);
            base.OnSelectedPageChanging(sender, e);
        }

        /// <summary>
        /// Raises the Control.Click event.
        /// </summary>
        /// <param name="e">An EventArgs that contains the event data.</param>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);

            if (SelectedTabPage != null)
            {
                SelectedTabPage.Focus();
            }
        }

        /// <summary>
        /// Uses the page's own Group, so an MDTabPage is filed under the group it carries.
        /// </summary>
        public void AddNewTabPage(MDTabPage tp)
        {
            AddNewTabPage(tp.Group, tp);
        }

        public void AddNewTabPage(XtraTabPage tp)
        {
            AddNewTabPage(AllGroupKey, tp);
        }

        /// <summary>
        /// Pages registered twice under the same group are listed once in that group. Under "All"
        /// they are added only once. A page is shown right away only if its group, or "All", is
        /// currently displayed.
        /// </summary>
        public void AddNewTabPage(string group, XtraTabPage tp)
        {
            List<XtraTabPage> list;
            if (_tabGroups.TryGetValue(group, out list))
            {
                if (!list.Contains(tp))
                    list.Add(tp);
            }
            else
            {
                list = new List<XtraTabPage> {tp};
                _tabGroups.Add(group, list);
            }

            // Every page in any group is also kept in "All", so displaying "All" shows every
            // registered page.
            if (group != AllGroupKey && !_tabGroups[AllGroupKey].Contains(tp))
            {
                _tabGroups[AllGroupKey].Add(tp);
            }

            if (DisplayGroup == group || DisplayGroup == AllGroupKey)
            {
                if (!TabPages.Contains(tp))
                {
                    TabPages.Add(tp);
                }
            }
        }

        /// <summary>
        /// An unknown group gives an empty array rather than an exception. The array is a copy, so
        /// changing it leaves the group lists unchanged.
        /// </summary>
        public XtraTabPage[] GetTabPages(string group)
        {
            if (!_tabGroups.ContainsKey(group))
                return new XtraTabPage[0];

            return _tabGroups[group].ToArray();
        }

        public string[] GetGroups()
        {
            var groups = new string[_tabGroups.Keys.Count];
            _tabGroups.Keys.CopyTo(groups, 0);

            return groups;
        }

        /// <summary>
        /// Gets or sets whether TabPages can be re-ordered.
        /// </summary>
        [Description("Enables the tabPages to be re-ordered."), DefaultValue(false), Category("Behavior")]
        public bool AllowTabPageMove
        {
            get { return _allowTabPageMove; }
            // Turning moves on also turns on AllowDrop, because drag events never arrive without
            // it. Turning moves off leaves AllowDrop as it is.
            set
            {
                _allowTabPageMove = value;

                if (value && !AllowDrop)
                {
                    AllowDrop = value;
                }
            }
        }

        /// <summary>
        /// Raises the Control.MouseDown event.
        /// This will store which item was last clicked on, informatino needed
        /// when the item is dragged.
        /// </summary>
        /// <param name="e">A MouseEventArgs that contains the event data.</param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            // The drag box is centred on the press point and sized from
            // SystemInformation.DragSize. For example, a 4x4 drag size at (100,10) gives a box
            // from (98,8) to (102,12).
            CalcRectDragBox(e.X, e.Y);
            XtraTabHitInfo hit = CalcHitInfo(new Point(e.X, e.Y));

            if (hit.Page != null)
            {
                // The clicked page and its starting index are kept, so a drop can tell whether the
                // order changed and a drag that leaves the control can put the page back.
                _originalTp = hit.Page;
                _originalTpLoc = FindTabIndex(_originalTp);
            }
        }

        /// <summary>
        /// Raises the Control.MouseMove event.
        /// In here, we will initiate the drag and drop operation.
        /// </summary>
        /// <param name="e">A MouseEventArgs that contains the event data.</param>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            /* We only wish to initiate the drag and drop operation if:
             * When the mouse is down, and moves
             * Move is allowed on the tabpages
             * The current mouse location does not fall within the RectDragBox 
             * Basically, when the user clicks within the tabPage header, and moves 
             * pass the drag area, that is when the drag operation can be initiated.
             */
            if (e.Button == MouseButtons.Left & _allowTabPageMove
                && !_mRectDragBoxFromMouseDown.Equals(Rectangle.Empty)
                && !_mRectDragBoxFromMouseDown.Contains(e.X, e.Y))
            {
                // DoDragDrop blocks until the drop ends. Afterwards the box is recentred on the
                // last point, so the next move does not start a new drag at once.
                _mIsDragging = true;
                DoDragDrop(SelectedTabPage, DragDropEffects.Move);
                CalcRectDragBox(e.X, e.Y);
            }
        }

        /// <summary>
        /// To be called when the item has been dropped.
        /// </summary>
        /// <param name="drgevent">A DragEventArgs that contains the event data.</param>
        protected override void OnDragDrop(DragEventArgs drgevent)
        {
            base.OnDragDrop(drgevent);

            var dragTabPage = (MDTabPage)drgevent.Data.GetData(typeof(MDTabPage));
            int index = FindTabIndex(dragTabPage);

            // The event fires only when the final index differs from the index recorded at mouse
            // down. NewIndex is the position after all the swaps made during the drag.
            if (index != _originalTpLoc)
            {
                if (TabPageMoved != null)
                    TabPageMoved(this, new TabDragEventArgs(dragTabPage, index));

                IsTabPageMoved = true;
            }
        }

        /// <summary>
        /// To be called when the dragging has moved into the Control element.
        /// </summary>
        /// <param name="drgevent">A DragEventArgs that contains the event data.</param>
        protected override void OnDragOver(DragEventArgs drgevent)
        {
            base.OnDragOver(drgevent);

            XtraTabHitInfo hit =
                CalcHitInfo(PointToClient(new Point(drgevent.X,
                                                    drgevent.Y)));

            // Drop targets are reported only during a drag started here, while moves are allowed
            // and the pointer is over a page header. Anywhere else the drop is refused.
            if (hit.Page != null && _mIsDragging && _allowTabPageMove)
            {
                XtraTabPage itemDrop = hit.Page;

                if (drgevent.Data.GetDataPresent(typeof(MDTabPage)))
                {
                    drgevent.Effect = DragDropEffects.Move;
                    var item = (MDTabPage)drgevent.Data.GetData(typeof(MDTabPage));

                    int itemDragIndex = FindTabIndex(item);
                    int dropLocationIndex = FindTabIndex(itemDrop);

                    // The pages are swapped while the pointer moves, so the header order follows
                    // the pointer during the drag.
                    if (itemDragIndex != dropLocationIndex && drgevent.AllowedEffect == DragDropEffects.Move)
                    {
                        MoveTabPages(dropLocationIndex, itemDragIndex, hit.HitPoint.X);
                    }
                }
                else
                {
                    drgevent.Effect = DragDropEffects.None;
                }
            }
            else
            {
                drgevent.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Inner function to deal with the moving of TabPages
        /// </summary>
        /// <param name="dropLocationIndex">Index for the item being dragged into</param>
        /// <param name="itemDragIndex">Index for the item being dragged</param>
        /// <param name="ptX">The X location when x is hit</param> 
        private void MoveTabPages(int dropLocationIndex, int itemDragIndex, int ptX)
        {
            // The header bounds come from the view info and are indexed like TabPages. They must
            // match the current order, because the swaps below change the indices.
            BaseTabControlViewInfo viewInfo = ((IXtraTab)this).ViewInfo;
            Rectangle dragItemCoords = viewInfo.HeaderInfo.AllPages[itemDragIndex].Bounds;
            Rectangle dropLocationCoords = viewInfo.HeaderInfo.AllPages[dropLocationIndex].Bounds;

            // only move the two tabpages if the dragged item's X-location
            // is more than the dropItem's width to the left or right,
            // depending on direction of movement
            if (itemDragIndex < dropLocationIndex)
            {
                // Moving right: the swap waits until the pointer is one target-width past the
                // dragged tab's left edge. For example, with Left 100 and target width 80, nothing
                // swaps until X reaches 180. This stops two tabs of unequal width from swapping
                // back and forth.
                if (ptX < dragItemCoords.Left + dropLocationCoords.Width)
                    return;
            }
            else
            {
                if (ptX > dragItemCoords.Right - dropLocationCoords.Width)
                    return;
            }

            XtraTabPage tpDrag = TabPages[itemDragIndex];
            XtraTabPage tpDrop = TabPages[dropLocationIndex];
            // The two indices are swapped with two Move calls. The second index counts on the
            // position left by the first move.
            TabPages.Move(itemDragIndex, tpDrop);
            TabPages.Move(dropLocationIndex, tpDrag);

            // The dragged page stays selected, so the next drag started by mouse move drags the
            // same page.
            SelectedTabPage = tpDrag;
        }

        /// <summary>
        /// To be called when the dragging has left the Control Element.
        /// </summary>
        /// <param name="e">An EventArgs that contains the event data.</param>
        protected override void OnDragLeave(EventArgs e)
        {
            base.OnDragLeave(e);

            // reset the tabPage to their position when they left this current state
            int currentTpLoc = FindTabIndex(_originalTp);
            // If the drag leaves the control, the page is moved back to where it was at mouse
            // down. The target index is shifted by one depending on which side the page now sits.
            if (currentTpLoc != _originalTpLoc)
            {
                if (currentTpLoc < _originalTpLoc)
                {
                    TabPages.Move(_originalTpLoc + 1, _originalTp);
                }
                else
                {
                    TabPages.Move(_originalTpLoc, _originalTp);
                }
            }

            // Clearing the flag makes later DragOver events refuse the drop until a new drag
            // starts.
            _mIsDragging = false;
        }

        /// <summary>
        /// Raises the Control.GiveFeedback event.
        /// </summary>
        /// <param name="gfbevent">A GiveFeedbackEventArgs that contains the event data.</param>
        protected override void OnGiveFeedback(GiveFeedbackEventArgs gfbevent)
        {
            base.OnGiveFeedback(gfbevent);

            // With no move cursor assigned, the default drag cursors are kept.
            if (tabMoveCursor == null)
                return;

            gfbevent.UseDefaultCursors = false;
            if (gfbevent.Effect == DragDropEffects.Move)
            {
                Cursor.Current = tabMoveCursor;
            }
            else
            {
                Cursor.Current = Cursors.No;
            }
        }

        /// <summary>
        /// Inner function to create the Rectangle around the 
        /// last clicked tabPage header where the drag action is allowed to happen.
        /// </summary>
        /// <param name="x">Rectangle's X location</param>
        /// <param name="y">Rectangle's Y location</param>
        private void CalcRectDragBox(int x, int y)
        {
            Size dragSize = SystemInformation.DragSize;
            _mRectDragBoxFromMouseDown = new Rectangle(new Point(x - (dragSize.Width / 2),
                                                                 y - (dragSize.Height / 2)), dragSize);
        }

        /// <summary>
        /// Inner function to find the current TabPage's index
        /// </summary>
        /// <param name="tPage">The tabPage</param>
        /// <returns>the TabPage's index</returns>
        private int FindTabIndex(XtraTabPage tPage)
        {
            return TabPages.IndexOf(tPage);
        }
    }
    public class DisplayGroupChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Carries the group that was just displayed. The event fires only after the tab pages have
        /// been replaced.
        /// </summary>
        public readonly string DisplayGroup = string.Empty;

        public DisplayGroupChangedEventArgs(string displayGroup)
        {
            DisplayGroup = displayGroup;
        }
    }

    public class TabDragEventArgs
    {
        private MDTabPage _tabPage;

        public MDTabPage TabPage
        {
            get { return _tabPage; }
            set { _tabPage = value; }
        }

        public int NewIndex { get; set; }

        public TabDragEventArgs(MDTabPage tabPage, int newIndex)
        {
            TabPage = tabPage;
            NewIndex = newIndex;
        }
    }
}
