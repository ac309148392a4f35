using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Cysalix.Controls.InfoPanel.Designer;
using Cysalix.Controls.Properties;

namespace Cysalix.Controls.InfoPanel
{
    /// <summary>
    /// A UI Component to display messages to the user.
    /// </summary>
    [ToolboxBitmap(typeof(InfoPanel), "Designer.InfoPanel.ico")]
    [ToolboxItem(true)]
    [Designer(typeof(InfoPanelDesigner))]
    [DefaultProperty("InfoText")]
    [DefaultEvent("Click")]
    public class InfoPanel : Component
    {
        #region Constants & Defaults

        private const string defaultInfoText = "";
        /// <summary>
        /// Read once and kept. ShouldSerializeIcon compares by reference against this instance.
        /// </summary>
        private static readonly Image defaultIcon = Resources.INFO;

        #endregion

        #region Controls

        private IContainer components;
        private PanelControl panel;
        private LabelControl messageLabel;
        private PictureEdit iconEdit;
        private SimpleButton closeButton;

        #endregion

        #region Default Visible Value & Event

        /// <summary>
        /// The icon to use when rendering the info panel.
        /// </summary>
        [Description("The icon to be displayed in the panel")]
        [Category("Display")]
        public Image Icon
        {
            get { return iconEdit.Image; }
            set { iconEdit.Image = value; }
        }

        /// <summary>
        /// The designer finds ShouldSerializeIcon and ResetIcon by name. Icon is written to
        /// designer code only when it is not the cached defaultIcon instance.
        /// </summary>
        private bool ShouldSerializeIcon()
        {
            return Icon != defaultIcon;
        }

        private void ResetIcon()
        {
            Icon = defaultIcon;
        }

        /// <summary>
        /// The message to display in the basic info panel.
        /// </summary>
        [DefaultValue(defaultInfoText)]
        [Category("Display")]
        [Description("The message to be displayed in the panel")]
        public string InfoText
        {
            get { return messageLabel.Text; }
            set { messageLabel.Text = value; }
        }

        /// <summary>
        /// Set whether the panel is visible or hidden, this is the core method for
        /// showing/hiding the panel.
        /// </summary>
        [DefaultValue(false)]
        [Category("Display")]
        [Description("Determine whether the panel is visible or hidden.")]
        public bool Visible
        {
            get { return panel.Visible; }
            set
            {
                // Setting the current value again does nothing and does not raise VisibleChanged.
                if (panel.Visible == value)
                {
                    // Prevent interference
                    return;
                }

                // Showing without a parent is silently ignored and raises no event. Hiding is
                // always allowed.
                if (ParentContainer == null)
                {
                    if (value)
                    {
                        // Don't allow showing if there's no where to show
                        return;
                    }
                }

                // The event is raised after panel.Visible changes, so handlers read the new value.
                panel.Visible = value;
                OnVisibleChanged();
            }
        }

        /// <summary>
        /// Raised when visibility changes
        /// </summary>
        protected void OnVisibleChanged()
        {
            if (VisibleChanged != null)
            {
                VisibleChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Raised when visibility changes
        /// </summary>
        public event EventHandler VisibleChanged;

        #endregion

        #region Parent Container & Event

        /// <summary>
        /// Normally set automatically, contains the top-level control that's
        /// responsible for containing the info panel.  This can never be set
        /// so that it's covered by other controls.
        /// </summary>
        [Category("Property")]
        [Description("The top level container used responsible for containing this panel.")]
        [DefaultValue(null)]
        public ContainerControl ParentContainer
        {
            get
            {
                // Null when the panel has no parent or its parent is not a ContainerControl.
                return panel.Parent as ContainerControl;
            }
            set
            {
                if (panel.Parent == value)
                {
                    return;
                }

                // Clearing the parent first hides the panel, raising VisibleChanged while the old
                // parent is still attached. It then removes the panel from that parent's controls.
                if (value == null)
                {
                    removeFromContainer();
                }

                // A non-null value moves the panel into the new parent. Windows Forms takes it out
                // of the previous parent's controls.
                panel.Parent = value;
                OnParentContainerChanged();
            }
        }

        /// <summary>
        /// Raised when the parent changes
        /// </summary>
        protected virtual void OnParentContainerChanged()
        {
            if (ParentContainerChanged != null)
            {
                ParentContainerChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Raised when the parent changes
        /// </summary>
        public event EventHandler ParentContainerChanged;

        /// <summary>
        /// Removes the Info Panel from its parent container
        /// </summary>
        private void removeFromContainer()
        {
            if (panel.Parent != null) // Check for Null in case its already been removed
            {
                // Hidden before removal so VisibleChanged fires while ParentContainer still refers
                // to the old parent.
                Visible = false;
                panel.Parent.Controls.Remove(panel);
            }
        }

        #endregion

        #region Click Event

        /// <summary>
        /// Raised when user clicks on the Info Panel.
        /// </summary>
        public event EventHandler Click;

        #endregion
        /// <summary>
        /// Create a new instance of the InfoPanel component.
        /// </summary>
        public InfoPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Find the form that currently contains the control
        /// </summary>
        public IWin32Window FindForm()
        {
            // Null while the panel is not inside a form.
            return panel.FindForm();
        }

        #region Click Event Handling

        /// <summary>
        /// Handle Click on Component, fires the Click Event
        /// </summary>
        /// <param name="e">Standard click args</param>
        protected virtual void OnClick(EventArgs e)
        {
            // Handlers run first and the panel hides afterwards, so handlers still see it visible.
            // Clicks on the label, icon or panel background all arrive here. The close button
            // hides the panel without raising Click.
            if (Click != null)
            {
                Click(this, e);
            }
            Visible = false;
        }

        /// <summary>
        /// Handle Click on Close box, hides the panel.
        /// </summary>
        protected virtual void closeButton_Click(object sender, EventArgs e)
        {
            Visible = false;
        }

        /// <summary>
        /// Handle Click on Label, fires the Click Event.
        /// </summary>
        private void messageLabel_Click(object sender, EventArgs e)
        {
            OnClick(e);
        }

        /// <summary>
        /// Handle Click on Icon, fires the Click Event.
        /// </summary>
        private void iconEdit_Click(object sender, EventArgs e)
        {
            OnClick(e);
        }

        /// <summary>
        /// Handle Click on Panel (outside the label), fires the Click Event.
        /// </summary>
        private void panel_Click(object sender, EventArgs e)
        {
            OnClick(e);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The panel starts hidden and docks to the bottom of whatever parent it is given. The
        /// label fills the space between the icon on the left and the close button on the right.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel = new PanelControl();
            this.messageLabel = new LabelControl();
            this.iconEdit = new PictureEdit();
            this.closeButton = new SimpleButton();
            ((ISupportInitialize)(this.panel)).BeginInit();
            this.panel.SuspendLayout();
            ((ISupportInitialize)(this.iconEdit.Properties)).BeginInit();
            // 
            // panel
            // 
            this.panel.Appearance.BackColor = Color.FromArgb(255, 255, 200);
            this.panel.Appearance.Options.UseBackColor = true;
            this.panel.Controls.Add(this.messageLabel);
            this.panel.Controls.Add(this.iconEdit);
            this.panel.Controls.Add(this.closeButton);
            this.panel.Dock = DockStyle.Bottom;
            this.panel.Location = new Point(0, -3);
            this.panel.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panel.LookAndFeel.UseWindowsXPTheme = true;
            this.panel.Name = "panel";
            this.panel.Padding = new Padding(12, 3, 12, 3);
            this.panel.Size = new Size(537, 36);
            this.panel.TabIndex = 6;
            this.panel.Visible = false;
            this.panel.Click += new EventHandler(this.panel_Click);
            // 
            // messageLabel
            // 
            this.messageLabel.AutoSizeMode = LabelAutoSizeMode.None;
            this.messageLabel.Dock = DockStyle.Fill;
            this.messageLabel.Location = new Point(44, 7);
            this.messageLabel.Margin = new Padding(10);
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.Size = new Size(449, 21);
            this.messageLabel.TabIndex = 2;
            this.messageLabel.Click += new EventHandler(this.messageLabel_Click);
            // 
            // iconEdit
            // 
            this.iconEdit.Dock = DockStyle.Left;
            this.iconEdit.EditValue = Resources.INFO;
            this.iconEdit.Location = new Point(16, 7);
            this.iconEdit.Name = "iconEdit";
            this.iconEdit.Properties.Appearance.BackColor = Color.Transparent;
            this.iconEdit.Properties.Appearance.Options.UseBackColor = true;
            this.iconEdit.Properties.BorderStyle = BorderStyles.NoBorder;
            this.iconEdit.Properties.PictureStoreMode = PictureStoreMode.Image;
            this.iconEdit.Properties.SizeMode = PictureSizeMode.Squeeze;
            this.iconEdit.Properties.UseParentBackground = true;
            this.iconEdit.Size = new Size(28, 21);
            this.iconEdit.TabIndex = 1;
            this.iconEdit.Click += new EventHandler(this.iconEdit_Click);
            // 
            // closeButton
            // 
            this.closeButton.Appearance.BackColor = Color.Transparent;
            this.closeButton.Appearance.Image = Resources.NoAction;
            this.closeButton.Appearance.Options.UseBackColor = true;
            this.closeButton.Appearance.Options.UseImage = true;
            this.closeButton.Dock = DockStyle.Right;
            this.closeButton.Image = Resources.NoAction;
            this.closeButton.ImageLocation = ImageLocation.MiddleLeft;
            this.closeButton.Location = new Point(493, 7);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new Size(28, 21);
            this.closeButton.TabIndex = 0;
            this.closeButton.Click += new EventHandler(this.closeButton_Click);
            ((ISupportInitialize)(this.panel)).EndInit();
            this.panel.ResumeLayout(false);
            ((ISupportInitialize)(this.iconEdit.Properties)).EndInit();
        }

        #endregion
    }
}
