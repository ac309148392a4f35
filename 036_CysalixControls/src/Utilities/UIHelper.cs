using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraTab;

namespace Cysalix.Controls.Utilities
{
    /// <summary>
    /// Helpers the screens share: finding child controls, locking a screen read-only and
    /// restoring it, showing and focusing forms and controls.
    /// A control is read-only when an editor's Properties.ReadOnly or a text box's ReadOnly is
    /// set, and for every other control (buttons, grids, labels) when it is disabled.
    /// </summary>
    public static class UIHelper
    {
        public static bool IsDesignTime(Control control)
        {
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
            {
                return true;
            }
            for (Control current = control; current != null; current = current.Parent)
            {
                if (current.Site != null && current.Site.DesignMode)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Every control of type T among the controls and their descendants, parents before
        /// their children.
        /// </summary>
        public static IEnumerable<T> GetControls<T>(this Control.ControlCollection controls) where T : Control
        {
            foreach (Control control in controls)
            {
                T match = control as T;
                if (match != null)
                {
                    yield return match;
                }
                foreach (T child in GetControls<T>(control.Controls))
                {
                    yield return child;
                }
            }
        }

        /// <summary>
        /// Panels, group boxes, tab controls and pages, layout controls, user controls and forms
        /// hold other controls; they are walked through rather than locked themselves.
        /// </summary>
        public static bool IsContainerControl(Control control)
        {
            return control is ContainerControl || control is Panel || control is GroupBox || control is TabControl
                || control is PanelControl || control is XtraTabControl || control is XtraTabPage || control is LayoutControl
                || control is SplitContainer || control is SplitContainerControl;
        }

        public static bool GetReadOnly(this Control control)
        {
            BaseEdit edit = control as BaseEdit;
            if (edit != null)
            {
                return edit.Properties.ReadOnly;
            }
            TextBoxBase textBox = control as TextBoxBase;
            if (textBox != null)
            {
                return textBox.ReadOnly;
            }
            return !control.Enabled;
        }

        public static void SetReadOnly(this Control control, bool readOnly)
        {
            BaseEdit edit = control as BaseEdit;
            TextBoxBase textBox = control as TextBoxBase;
            if (edit != null)
            {
                edit.Properties.ReadOnly = readOnly;
            }
            else if (textBox != null)
            {
                textBox.ReadOnly = readOnly;
            }
            else
            {
                control.Enabled = !readOnly;
            }
        }

        /// <summary>
        /// Sets every control inside the container read-only (or editable again), walking
        /// through nested containers.
        /// </summary>
        public static void SetToReadOnly(this Control container, bool readOnly = true)
        {
            foreach (Control control in container.Controls)
            {
                if (IsContainerControl(control))
                {
                    SetToReadOnly(control, readOnly);
                }
                else
                {
                    control.SetReadOnly(readOnly);
                }
            }
        }

        /// <summary>
        /// Gives the read-only editors inside the container the grey back colour that tells the
        /// user the value can't be edited.
        /// </summary>
        public static void SetReadOnlyControlStyle(this Control container)
        {
            foreach (BaseEdit edit in GetControls<BaseEdit>(container.Controls))
            {
                edit.Properties.AppearanceReadOnly.BackColor = SystemColors.Control;
            }
        }

        public static void SetLayoutControlCustomizationDisabled(Control container)
        {
            LayoutControl own = container as LayoutControl;
            if (own != null)
            {
                own.AllowCustomizationMenu = false;
            }
            foreach (LayoutControl layoutControl in GetControls<LayoutControl>(container.Controls))
            {
                layoutControl.AllowCustomizationMenu = false;
            }
        }

        public static void DisableSplitter(SplitContainerControl splitContainer)
        {
            splitContainer.IsSplitterFixed = true;
        }

        /// <summary>
        /// The data rows (for example DataRowViews) of the selected grid rows; group rows are
        /// left out.
        /// </summary>
        public static object[] GetSelectedRows(BaseView view)
        {
            List<object> rows = new List<object>();
            ColumnView columnView = view as ColumnView;
            if (columnView != null)
            {
                foreach (int rowHandle in columnView.GetSelectedRows())
                {
                    object row = columnView.GetRow(rowHandle);
                    if (row != null)
                    {
                        rows.Add(row);
                    }
                }
            }
            return rows.ToArray();
        }

        public static void ExpandAllGridViewGroupColumns(GridView gridView)
        {
            gridView.ExpandAllGroups();
        }

        /// <summary>
        /// Brings the control into view, selecting the tab pages it sits on, and gives it the
        /// focus.
        /// </summary>
        public static void FocusControl(Control control)
        {
            for (Control current = control; current != null; current = current.Parent)
            {
                TabPage tabPage = current as TabPage;
                if (tabPage != null && tabPage.Parent is TabControl)
                {
                    ((TabControl)tabPage.Parent).SelectedTab = tabPage;
                }
                XtraTabPage xtraTabPage = current as XtraTabPage;
                if (xtraTabPage != null && xtraTabPage.Parent is XtraTabControl)
                {
                    ((XtraTabControl)xtraTabPage.Parent).SelectedTabPage = xtraTabPage;
                }
            }
            control.Focus();
        }

        /// <summary>
        /// Shows the form modeless and owned by the parent, centred over it.
        /// </summary>
        public static void ShowInParentCentre(this Form form, Form parent)
        {
            ShowForm(form, parent, false, FormStartPosition.CenterParent);
        }

        /// <summary>
        /// Shows the form in the centre of its owner, modal or modeless; a modal form's result is
        /// returned once it closes (None for a modeless one).
        /// </summary>
        public static DialogResult ShowForm(this Form form, IWin32Window owner, bool modal)
        {
            ShowForm(form, owner, modal, FormStartPosition.CenterParent);
            return modal ? form.DialogResult : DialogResult.None;
        }

        /// <summary>
        /// Shows the form owned by the owner, modal or modeless; a modal form's result is returned
        /// once it closes (None for a modeless one). A modeless form asked to open in the centre of
        /// its parent is placed there by hand, since Show does not do it.
        /// </summary>
        public static DialogResult ShowForm(this Form form, IWin32Window owner, bool modal, FormStartPosition startPosition)
        {
            form.StartPosition = startPosition;
            if (modal)
            {
                return form.ShowDialog(owner);
            }

            Form parent = owner as Form;
            if (startPosition == FormStartPosition.CenterParent && parent != null)
            {
                form.StartPosition = FormStartPosition.Manual;
                form.Location = new Point(parent.Left + (parent.Width - form.Width) / 2, parent.Top + (parent.Height - form.Height) / 2);
            }
            if (owner != null)
            {
                form.Show(owner);
            }
            else
            {
                form.Show();
            }
            return DialogResult.None;
        }
    }
}
