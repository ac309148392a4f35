// Stand-in for DevExpress.Utils' tool tips: SuperToolTip with its title, text and separator
// items, and ToolTipController, which shows a control's tip when the mouse rests on it (through a
// WinForms ToolTip) after raising BeforeShow, where callers may change the tip.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    /// <summary>
    /// ToolTipItem: the plain text shown here drops HTML tags and ignores Image, Icon and
    /// LeftIndent whatever AllowHtmlText says, because the tip is a Windows Forms ToolTip;
    /// DevExpress's own tool tip draws item images and renders HTML text when it is allowed.
    /// </summary>
    public abstract class BaseToolTipItem
    {
        protected BaseToolTipItem()
        {
            Appearance = new AppearanceObject();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public AppearanceObject Appearance { get; private set; }

        public DefaultBoolean AllowHtmlText { get; set; }

        /// <summary>The plain text this item adds to the tip, or null.</summary>
        internal abstract string GetPlainText();
    }

    public class ToolTipItem : BaseToolTipItem
    {
        public ToolTipItem() { Text = string.Empty; }

        public string Text { get; set; }
        public Image Image { get; set; }
        public int LeftIndent { get; set; }
        public Image Icon { get; set; }

        internal override string GetPlainText()
        {
            return Regex.Replace(Text ?? string.Empty, "<[^>]*>", string.Empty);
        }
    }

    public class ToolTipTitleItem : ToolTipItem
    {
    }

    public class ToolTipSeparatorItem : ToolTipItem
    {
        /// <summary>
        /// A separator becomes a blank line in the text here, where DevExpress draws a separator
        /// line between the items.
        /// </summary>
        internal override string GetPlainText() { return null; }
    }

    public class ToolTipItemCollection : CollectionBase
    {
        public ToolTipItem this[int index]
        {
            get { return List[index] as ToolTipItem; }
        }

        public int Add(BaseToolTipItem item) { return List.Add(item); }

        public ToolTipItem Add(string text)
        {
            var item = new ToolTipItem { Text = text };
            Add(item);
            return item;
        }

        public ToolTipSeparatorItem AddSeparator()
        {
            var item = new ToolTipSeparatorItem();
            Add(item);
            return item;
        }

        public void Insert(int index, BaseToolTipItem item) { List.Insert(index, item); }

        public void Remove(BaseToolTipItem item) { List.Remove(item); }

        public int IndexOf(BaseToolTipItem item) { return List.IndexOf(item); }
    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class SuperToolTip
    {
        public SuperToolTip()
        {
            Items = new ToolTipItemCollection();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ToolTipItemCollection Items { get; private set; }

        public DefaultBoolean AllowHtmlText { get; set; }

        public bool IsEmpty
        {
            get { return Items.Count == 0; }
        }

        /// <summary>The tip's text as plain lines: title and items one a line, a blank line at a separator.</summary>
        public override string ToString()
        {
            var text = new StringBuilder();
            foreach (BaseToolTipItem item in Items)
            {
                var line = item.GetPlainText();
                if (text.Length > 0) text.AppendLine();
                if (line != null) text.Append(line);
            }
            return text.ToString();
        }
    }

    public class ToolTipControllerShowEventArgs : EventArgs
    {
        public ToolTipControllerShowEventArgs()
        {
            Show = true;
            ToolTip = string.Empty;
        }

        public Control SelectedControl { get; set; }
        public object SelectedObject { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public string ToolTip { get; set; }
        public string Title { get; set; }
        public bool Show { get; set; }
        public bool AllowHtmlText { get; set; }
    }

    public delegate void ToolTipControllerBeforeShowEventHandler(object sender, ToolTipControllerShowEventArgs e);

    [ToolboxItem(true)]
    public class ToolTipController : Component
    {
        private static ToolTipController defaultController;
        private readonly ToolTip toolTip = new ToolTip();
        private readonly Dictionary<Control, string> texts = new Dictionary<Control, string>();
        private readonly Dictionary<Control, SuperToolTip> superTips = new Dictionary<Control, SuperToolTip>();
        private readonly Dictionary<Control, string> titles = new Dictionary<Control, string>();
        private readonly HashSet<Control> hooked = new HashSet<Control>();

        public ToolTipController()
        {
            // Only AutoPopDelay reaches the tip in this stub: the tip appears on the control's
            // MouseHover, so InitialDelay and ReshowDelay are kept but do not time anything,
            // unlike DevExpress, which waits InitialDelay before showing a tip.
            InitialDelay = 500;
            AutoPopDelay = 5000;
            ReshowDelay = 100;
            Active = true;
        }

        public ToolTipController(IContainer container) : this()
        {
            if (container != null) container.Add(this);
        }

        public static ToolTipController DefaultController
        {
            get { return defaultController ?? (defaultController = new ToolTipController()); }
        }

        public bool AllowHtmlText { get; set; }
        public int InitialDelay { get; set; }
        public int AutoPopDelay { get; set; }
        public int ReshowDelay { get; set; }
        public bool Active { get; set; }
        /// <summary>
        /// Rounded and Appearance change nothing here, since the Windows Forms ToolTip keeps its
        /// own look; in DevExpress they set the shape and look of the tip.
        /// </summary>
        public bool Rounded { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public AppearanceObject Appearance { get { return appearance; } }
        private readonly AppearanceObject appearance = new AppearanceObject();

        public event ToolTipControllerBeforeShowEventHandler BeforeShow;

        public string GetToolTip(Control control)
        {
            string text;
            return control != null && texts.TryGetValue(control, out text) ? text : null;
        }

        public void SetToolTip(Control control, string text)
        {
            if (control == null) return;
            texts[control] = text;
            Hook(control);
        }

        /// <summary>
        /// Nothing in this stub stores a title, so this always gives null and a tip never gains a
        /// title line, unlike DevExpress, where SetTitle sets one.
        /// </summary>
        public string GetTitle(Control control)
        {
            string title;
            return control != null && titles.TryGetValue(control, out title) ? title : null;
        }

        public SuperToolTip GetSuperTip(Control control)
        {
            SuperToolTip tip;
            return control != null && superTips.TryGetValue(control, out tip) ? tip : null;
        }

        public void SetSuperTip(Control control, SuperToolTip superTip)
        {
            if (control == null) return;
            superTips[control] = superTip;
            Hook(control);
        }

        /// <summary>Shows a tip for a control that keeps its own tip (an editor's ToolTip and SuperTip).</summary>
        public void AddClientControl(Control control)
        {
            Hook(control);
        }

        public void RemoveClientControl(Control control)
        {
            if (control == null || !hooked.Remove(control)) return;
            control.MouseHover -= Control_MouseHover;
            control.MouseLeave -= Control_MouseLeave;
            toolTip.SetToolTip(control, null);
        }

        private void Hook(Control control)
        {
            if (control == null || !hooked.Add(control)) return;
            control.MouseHover += Control_MouseHover;
            control.MouseLeave += Control_MouseLeave;
        }

        private void Control_MouseLeave(object sender, EventArgs e)
        {
            HideHint();
        }

        private void Control_MouseHover(object sender, EventArgs e)
        {
            var control = (Control)sender;
            var point = control.PointToClient(Control.MousePosition);
            ShowHintFor(control, new Point(point.X, point.Y + 20));
        }

        /// <summary>Raises BeforeShow for a control's tip and, unless cancelled, shows it; true when shown.</summary>
        public bool ShowHintFor(Control control, Point location)
        {
            if (!Active || control == null) return false;
            var tipSource = control as IToolTipSource;
            var args = new ToolTipControllerShowEventArgs
            {
                SelectedControl = control,
                SelectedObject = control,
                SuperTip = GetSuperTip(control) ?? (tipSource != null ? tipSource.SuperTip : null),
                ToolTip = GetToolTip(control) ?? (tipSource != null ? tipSource.ToolTip : null) ?? string.Empty,
                Title = GetTitle(control),
                AllowHtmlText = AllowHtmlText
            };
            var handler = BeforeShow;
            if (handler != null) handler(this, args);
            if (!args.Show) return false;
            var text = args.SuperTip != null && !args.SuperTip.IsEmpty ? args.SuperTip.ToString() : args.ToolTip;
            if (!string.IsNullOrEmpty(args.Title) && (args.SuperTip == null || args.SuperTip.IsEmpty)) text = args.Title + Environment.NewLine + text;
            if (string.IsNullOrEmpty(text)) return false;
            LastShownText = text;
            // shown on a form only (Windows Forms' tool tip fails for a control taken off its form, as a hover can come after that)
            if (control.IsHandleCreated && control.Visible && control.FindForm() != null) toolTip.Show(text, control, location, AutoPopDelay);
            return true;
        }

        /// <summary>The text of the tip shown last.</summary>
        [Browsable(false)]
        public string LastShownText { get; private set; }

        public void ShowHint(string text, Point screenLocation)
        {
            var form = Form.ActiveForm;
            if (form == null || string.IsNullOrEmpty(text)) return;
            LastShownText = text;
            toolTip.Show(text, form, form.PointToClient(screenLocation), AutoPopDelay);
        }

        public void ShowHint(string text)
        {
            ShowHint(text, Control.MousePosition);
        }

        public void HideHint()
        {
            foreach (var control in hooked.ToList())
                if (control.IsHandleCreated) toolTip.Hide(control);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (var control in hooked.ToList()) RemoveClientControl(control);
                toolTip.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>A control that keeps its own tip text and super tip (the editors do).</summary>
    public interface IToolTipSource
    {
        string ToolTip { get; }
        SuperToolTip SuperTip { get; }
    }
}
