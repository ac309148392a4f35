// Stand-in for DevExpress.XtraEditors' non-text editors: CheckEdit (a WinForms CheckBox; check
// editors sharing a RadioGroupIndex act as radio buttons), RadioGroup (a row or grid of radio
// buttons for its items), PictureEdit (a PictureBox with a load/save/delete menu) and the progress
// bars ProgressBarControl and MarqueeProgressBarControl.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    [DefaultEvent("CheckedChanged")]
    public class CheckEdit : BaseEdit
    {
        private readonly CheckBox box;
        private bool updating;
        private CheckState lastState = CheckState.Unchecked;

        public CheckEdit()
        {
            box = new CheckBox { Dock = DockStyle.Fill, AutoCheck = false, BackColor = Color.Transparent };
            box.Click += Box_Click;
            ForwardEvents(box);
            Controls.Add(box);
            BackColor = Color.Transparent;
            base.EditValue = Properties.ValueUnchecked;
            Size = new Size(75, 19);
            OnPropertiesChanged();
        }

        public override string EditorTypeName
        {
            get { return "CheckEdit"; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemCheckEdit Properties
        {
            get { return (RepositoryItemCheckEdit)base.Properties; }
        }

        public event EventHandler CheckedChanged;
        public event EventHandler CheckStateChanged;

        [Bindable(true)]
        public bool Checked
        {
            get { return CheckState == CheckState.Checked; }
            set { CheckState = value ? CheckState.Checked : CheckState.Unchecked; }
        }

        [Bindable(true)]
        public CheckState CheckState
        {
            get { return Properties.GetStateByValue(EditValue); }
            set { EditValue = Properties.GetValueByState(value); }
        }

        /// <summary>The caption shown beside the box.</summary>
        public override string Text
        {
            get { return Properties == null ? base.Text : Properties.Caption; }
            set
            {
                if (Properties == null) base.Text = value;
                else Properties.Caption = value;
            }
        }

        private void Box_Click(object sender, EventArgs e)
        {
            if (Properties.ReadOnly || !Enabled) return;
            if (Properties.RadioGroupIndex >= 0)
            {
                if (!Checked) SetEditValue(Properties.ValueChecked, true);
                return;
            }
            var next = CheckState == CheckState.Unchecked ? CheckState.Checked
                : CheckState == CheckState.Checked && Properties.AllowGrayed ? CheckState.Indeterminate : CheckState.Unchecked;
            SetEditValue(Properties.GetValueByState(next), true);
        }

        /// <summary>Switches the box as a click does.</summary>
        public void Toggle()
        {
            Box_Click(this, EventArgs.Empty);
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            var state = CheckState;
            if (state == lastState) return;
            var wasChecked = lastState == CheckState.Checked;
            lastState = state;
            if (state == CheckState.Checked && Properties.RadioGroupIndex >= 0 && Parent != null)
            {
                foreach (var other in Parent.Controls.OfType<CheckEdit>())
                    if (other != this && other.Properties.RadioGroupIndex == Properties.RadioGroupIndex && other.Checked) other.Checked = false;
            }
            Properties.RaiseCheckStateChanged(EventArgs.Empty);
            var stateChanged = CheckStateChanged;
            if (stateChanged != null) stateChanged(this, EventArgs.Empty);
            if (wasChecked != (state == CheckState.Checked))
            {
                Properties.RaiseCheckedChanged(EventArgs.Empty);
                var checkedChanged = CheckedChanged;
                if (checkedChanged != null) checkedChanged(this, EventArgs.Empty);
            }
        }

        protected override string GetDisplayText()
        {
            return Properties.Caption;
        }

        protected override void UpdateDisplay()
        {
            if (box == null || updating) return;
            updating = true;
            try
            {
                box.Text = Properties.Caption;
                box.CheckState = CheckState;
            }
            finally { updating = false; }
            OnTextChanged(EventArgs.Empty);
        }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            if (box == null) return;
            box.Enabled = Enabled && Properties.Enabled;
            box.Appearance = Appearance.Normal;
            box.CheckAlign = Properties.GlyphAlignment == DevExpress.Utils.HorzAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
            box.TextAlign = Properties.Appearance.Options.UseTextOptions ? Properties.Appearance.TextOptions.ToContentAlignment(ContentAlignment.MiddleLeft) : ContentAlignment.MiddleLeft;
            box.ForeColor = ForeColor;
            box.Font = Font;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // a check box draws no border
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (box.CanFocus) box.Focus();
        }
    }

    public class RadioGroup : BaseEdit
    {
        private readonly Panel panel;
        private bool updating;
        private int lastIndex = -1;

        public RadioGroup()
        {
            panel = new Panel { Dock = DockStyle.Fill, BackColor = Color.Transparent };
            Controls.Add(panel);
            Size = new Size(100, 96);
            OnPropertiesChanged();
        }

        public override string EditorTypeName
        {
            get { return "RadioGroup"; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemRadioGroup Properties
        {
            get { return (RepositoryItemRadioGroup)base.Properties; }
        }

        public event EventHandler SelectedIndexChanged;

        [Browsable(false)]
        public int SelectedIndex
        {
            get { return Properties.Items.GetItemIndexByValue(EditValue); }
            set { EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value].Value : null; }
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            var index = SelectedIndex;
            if (index == lastIndex) return;
            lastIndex = index;
            Properties.RaiseSelectedIndexChanged(EventArgs.Empty);
            var handler = SelectedIndexChanged;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            if (panel == null) return;
            panel.SuspendLayout();
            foreach (Control control in panel.Controls.Cast<Control>().ToList()) control.Dispose();
            panel.Controls.Clear();
            for (int i = 0; i < Properties.Items.Count; i++)
            {
                var item = Properties.Items[i];
                var button = new RadioButton { Text = item.Description, Enabled = item.Enabled && Enabled, AutoCheck = false, Tag = i, BackColor = Color.Transparent };
                int index = i;
                button.Click += delegate
                {
                    if (Properties.ReadOnly || !Enabled) return;
                    SetEditValue(Properties.Items[index].Value, true);
                };
                ForwardEvents(button);
                panel.Controls.Add(button);
            }
            panel.ResumeLayout(false);
            LayoutItems();
        }

        private void LayoutItems()
        {
            if (panel == null || panel.Controls.Count == 0) return;
            int count = panel.Controls.Count;
            int columns = Properties.Columns > 0 ? Properties.Columns : count;
            int rows = (count + columns - 1) / columns;
            int width = Math.Max(1, (panel.ClientSize.Width - 4) / columns);
            int height = Math.Max(18, (panel.ClientSize.Height - 4) / Math.Max(1, rows));
            for (int i = 0; i < count; i++)
                panel.Controls[i].Bounds = new Rectangle(2 + (i % columns) * width, 2 + (i / columns) * height, width, Math.Min(height, 24));
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            LayoutItems();
        }

        protected override void UpdateDisplay()
        {
            if (panel == null || updating) return;
            updating = true;
            try
            {
                var index = SelectedIndex;
                foreach (RadioButton button in panel.Controls) button.Checked = (int)button.Tag == index;
            }
            finally { updating = false; }
            OnTextChanged(EventArgs.Empty);
        }
    }

    /// <summary>A picture editor. EditValue is an Image, or a byte array when PictureStoreMode is ByteArray.</summary>
    public class PictureEdit : BaseEdit
    {
        private readonly PictureBox picture;
        private readonly DXPopupMenu menu;

        public PictureEdit()
        {
            picture = new PictureBox { Dock = DockStyle.Fill, BackColor = Color.Transparent };
            ForwardEvents(picture);
            Controls.Add(picture);
            menu = new DXPopupMenu();
            menu.Items.Add(new DXMenuItem("Cut", delegate { CutImage(); }));
            menu.Items.Add(new DXMenuItem("Copy", delegate { CopyImage(); }));
            menu.Items.Add(new DXMenuItem("Paste", delegate { PasteImage(); }));
            menu.Items.Add(new DXMenuItem("Delete", delegate { if (!Properties.ReadOnly) SetEditValue(null, true); }));
            menu.Items.Add(new DXMenuItem("Load...", delegate { LoadImage(); }) { BeginGroup = true });
            menu.Items.Add(new DXMenuItem("Save...", delegate { SaveImage(); }));
            picture.MouseUp += (s, e) =>
            {
                if (e.Button != MouseButtons.Right || !Properties.ShowMenu) return;
                if (Properties.ContextMenuStrip != null) Properties.ContextMenuStrip.Show(picture, e.Location);
                else menu.ShowPopup(picture, e.Location);
            };
            Size = new Size(100, 96);
            OnPropertiesChanged();
        }

        public override string EditorTypeName
        {
            get { return "PictureEdit"; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemPictureEdit Properties
        {
            get { return (RepositoryItemPictureEdit)base.Properties; }
        }

        /// <summary>The editor's context menu (Cut, Copy, Paste, Delete, Load, Save).</summary>
        [Browsable(false)]
        public DXPopupMenu Menu
        {
            get { return menu; }
        }

        [Browsable(false)]
        public Image Image
        {
            get { return ToImage(EditValue); }
            set { EditValue = value; }
        }

        protected override object NormalizeEditValue(object value)
        {
            if (Properties.PictureStoreMode == PictureStoreMode.ByteArray && value is Image) return ToBytes((Image)value);
            if (Properties.PictureStoreMode == PictureStoreMode.Image && value is byte[]) return ToImage(value);
            return value;
        }

        private static Image ToImage(object value)
        {
            var image = value as Image;
            if (image != null) return image;
            var bytes = value as byte[];
            if (bytes == null || bytes.Length == 0) return null;
            try
            {
                using (var stream = new MemoryStream(bytes)) return new Bitmap(Image.FromStream(stream));
            }
            catch (ArgumentException) { return null; }
        }

        private static byte[] ToBytes(Image image)
        {
            using (var stream = new MemoryStream())
            {
                image.Save(stream, ImageFormat.Png);
                return stream.ToArray();
            }
        }

        public void LoadImage()
        {
            if (Properties.ReadOnly) return;
            using (var dialog = new OpenFileDialog { Filter = "Image files|*.bmp;*.gif;*.jpg;*.jpeg;*.png;*.ico;*.tif;*.tiff|All files|*.*" })
            {
                if (dialog.ShowDialog(FindForm()) != DialogResult.OK) return;
                using (var stream = File.OpenRead(dialog.FileName)) SetEditValue(new Bitmap(Image.FromStream(stream)), true);
            }
        }

        public void SaveImage()
        {
            var image = Image;
            if (image == null) return;
            using (var dialog = new SaveFileDialog { Filter = "PNG|*.png|Bitmap|*.bmp|JPEG|*.jpg" })
            {
                if (dialog.ShowDialog(FindForm()) == DialogResult.OK) image.Save(dialog.FileName);
            }
        }

        public void CopyImage()
        {
            if (Image != null) Clipboard.SetImage(Image);
        }

        public void CutImage()
        {
            if (Properties.ReadOnly) return;
            CopyImage();
            SetEditValue(null, true);
        }

        public void PasteImage()
        {
            if (!Properties.ReadOnly && Clipboard.ContainsImage()) SetEditValue(Clipboard.GetImage(), true);
        }

        protected override string GetDisplayText()
        {
            return string.Empty;
        }

        protected override void UpdateDisplay()
        {
            if (picture == null) return;
            picture.Image = Image;
        }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            if (picture == null) return;
            switch (Properties.SizeMode)
            {
                // StretchHorizontal and StretchVertical stretch the image both ways in this stub,
                // while DevExpress stretches only along the named direction.
                case PictureSizeMode.Stretch:
                case PictureSizeMode.StretchHorizontal:
                case PictureSizeMode.StretchVertical: picture.SizeMode = PictureBoxSizeMode.StretchImage; break;
                case PictureSizeMode.Zoom:
                // Squeeze always zooms here, so a small image is enlarged, while DevExpress shows
                // an image that fits at its own size and shrinks only a larger one.
                case PictureSizeMode.Squeeze: picture.SizeMode = PictureBoxSizeMode.Zoom; break;
                default: picture.SizeMode = PictureBoxSizeMode.CenterImage; break;
            }
        }
    }

    public class ProgressBarControl : BaseEdit
    {
        private readonly ProgressBar bar;

        public ProgressBarControl()
        {
            bar = new ProgressBar { Dock = DockStyle.Fill };
            Controls.Add(bar);
            base.EditValue = 0;
            Size = new Size(100, 18);
            OnPropertiesChanged();
        }

        public override string EditorTypeName
        {
            get { return "ProgressBarControl"; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemProgressBar Properties
        {
            get { return (RepositoryItemProgressBar)base.Properties; }
        }

        public event EventHandler PositionChanged;

        public int Position
        {
            get
            {
                try { return Convert.ToInt32(EditValue); }
                catch (Exception ex) when (ex is FormatException || ex is InvalidCastException) { return Properties.Minimum; }
            }
            set { EditValue = value; }
        }

        protected override object NormalizeEditValue(object value)
        {
            int position;
            try { position = value == null || value is DBNull ? Properties.Minimum : Convert.ToInt32(value); }
            catch (Exception ex) when (ex is FormatException || ex is InvalidCastException) { position = Properties.Minimum; }
            return Math.Max(Properties.Minimum, Math.Min(Properties.Maximum, position));
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            var handler = PositionChanged;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        public void Increment(int value)
        {
            Position += value;
        }

        protected override void UpdateDisplay()
        {
            if (bar == null) return;
            bar.Value = Math.Max(bar.Minimum, Math.Min(bar.Maximum, Position));
        }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            if (bar == null) return;
            bar.Minimum = Math.Min(Properties.Minimum, Properties.Maximum);
            bar.Maximum = Properties.Maximum;
            bar.Step = Properties.Step;
        }
    }

    public class MarqueeProgressBarControl : BaseEdit
    {
        private readonly ProgressBar bar;

        public MarqueeProgressBarControl()
        {
            bar = new ProgressBar { Dock = DockStyle.Fill, Style = ProgressBarStyle.Marquee, MarqueeAnimationSpeed = 100 };
            Controls.Add(bar);
            Size = new Size(100, 18);
            OnPropertiesChanged();
        }

        public override string EditorTypeName
        {
            get { return "MarqueeProgressBarControl"; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemMarqueeProgressBar Properties
        {
            get { return (RepositoryItemMarqueeProgressBar)base.Properties; }
        }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            if (bar == null) return;
            bar.MarqueeAnimationSpeed = Properties.Stopped ? 0 : Properties.MarqueeAnimationSpeed;
        }
    }
}
