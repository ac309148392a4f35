/*
 * A WinForms user control that shows up to four configuration-file slots and lets the user pick,
 * add or remove one, reporting each choice through the three path events. The host fills the slots
 * with LoadConfigurations and sets the lock, protocol-handler and auto-login flags; the Load
 * handler then reads those flags to auto-select a slot, start a five-second countdown to slot 1,
 * or wait for a click. Selecting hides every other slot and raises ConfigurationFileSelected.
 * ResetLayout, ResetConfigFileImage and ChangeSelectedConfigFileImage restore or recolour the
 * slots afterwards. Each slot's layout item Tag holds its ConfigurationInfo, and null marks an
 * empty slot.
 */
namespace MyData.Components.Security.ConfigControl
{
    using System;
    using System.Linq;
    using System.IO;
    using System.Windows.Forms;
    using System.Drawing;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    using DevExpress.XtraLayout;
    using DevExpress.XtraLayout.Utils;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;

    using MyData.Components.Properties;

    using Cysalix.Data;


    /// <summary>
    /// Every raise passes a full file path: the dialog's chosen file for additions, or the slot's
    /// ConfigurationInfo.FilePath for selection and removal.
    /// </summary>
    public delegate void ConfigurationFileHandler(string configurationFileName);

    public partial class ConfigurationControl : UserControl
    {
        /// <summary>
        /// Raises event when a configuration file is added
        /// </summary>
        public event ConfigurationFileHandler ConfigurationFileAdded;
        /// <summary>
        /// Raises event when a configuration file is selected
        /// </summary>
        public event ConfigurationFileHandler ConfigurationFileSelected;
        /// <summary>
        /// Raises event when a configuration file is removed
        /// </summary>
        public event ConfigurationFileHandler ConfigurationFileRemoved;
        
        /// <summary>
        /// Must equal the number of entries added to _configurationLayoutItems in the constructor,
        /// because LoadConfigurations indexes keys 1 to this value.
        /// </summary>
        private const int NUMBER_OF_CONFIGURATION = 4;
        /// <summary>
        /// Delay in milliseconds before slot 1 is auto-selected. It pairs with the one-second label
        /// ticks and the five-second start of _timeLeft.
        /// </summary>
        private const int STOP_INTERVAL = 5000;
        
        #region Instance Variables

        /// <summary>
        /// Maps slot numbers 1 to 4 to their layout items, left to right by designer position. Each
        /// item's Tag is its ConfigurationInfo, or null when the slot is empty.
        /// </summary>
        private readonly IDictionary<int, LayoutControlItem> _configurationLayoutItems;

        /// <summary>
        /// Read by the countdown label for the file name it shows. It is set only when the
        /// auto-login timers start.
        /// </summary>
        private ConfigurationInfo _defaultConfigurationInfo;
        /// <summary>
        /// Both timers exist only while an auto-select countdown is running. DisableTimerEvents
        /// disposes them and sets them to null.
        /// </summary>
        private Timer _loadDefaultConfigurationTimer;
        private Timer _userInformationTimer;

        private bool _isConfigurationLocked;
        private bool _isProtocolHandler;
        private bool _allowAutoLogin;

        /// <summary>
        /// Icon of each filled slot keyed by file path, captured just before a removal is reported
        /// so that ResetConfigFileImage can put the icons back.
        /// </summary>
        private readonly IDictionary<string, Bitmap> _lstOriginalImage;

        /// <summary>
        /// Seconds shown in the countdown label. Each tick takes one off, and it is not set back
        /// anywhere shown.
        /// </summary>
        private int _timeLeft = 5;
        #endregion

        #region Constructors

        public ConfigurationControl()
        {
            // While this stays false, clicks on slots select them. The host sets it to true to
            // ignore further clicks until ResetLayout clears it.
            this.IsValidConfiguration = false;
            this.InitializeComponent();

            _configurationLayoutItems = new Dictionary<int, LayoutControlItem>();
            _lstOriginalImage = new Dictionary<string, Bitmap>();

            // Keys 1 to 4 follow the designer positions at x = 0, 87, 174 and 261, so slot 1 is
            // the leftmost. LoadConfigurations fills the slots in this key order.
            _configurationLayoutItems.Add(1, configure1LayoutControlItem);
            _configurationLayoutItems.Add(2, configure2LayoutControlItem);
            _configurationLayoutItems.Add(3, configure3LayoutControlItem);
            _configurationLayoutItems.Add(4, configure4LayoutControlItem);

            // The lock, protocol-handler and auto-login flags are only read when Load fires, so
            // the host must set them and call LoadConfigurations before the control is shown.
            this.Load += this.ConfigurationControlLoaded;

            // Clears the designer placeholder text so the label stays blank until a countdown
            // writes to it.
            this.lblInfo.Text = string.Empty;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gates OnConfigureItemMouseClick. When true, clicking or pressing Enter on a filled slot
        /// does nothing.
        /// </summary>
        public bool IsValidConfiguration { get; set; }

        #endregion

        #region Event Handler

        /// <summary>
        /// Chooses the startup path. With no valid file, it stops any timers. Locked with exactly
        /// one valid file, it selects that file. As a protocol handler, it selects slot 1 at once.
        /// With auto-login, it starts a countdown to slot 1. Otherwise it waits for the user.
        /// </summary>
        private void ConfigurationControlLoaded(object sender, System.EventArgs e)
        {
            // Counts filled slots whose ConfigurationInfo reports IsValidPath. Empty slots never
            // count.
            int iValidItemCount = this.ValidConfigurationItems().Count();
            if (iValidItemCount <= 0)
            {
                this.DisableTimerEvents();
                return;
            }

            if (_isConfigurationLocked && iValidItemCount == 1)
            {
                // The slot holding the one valid file is chosen, which need not be the first.
                var validConfiguration = this.ValidConfigurationItems().First();
                // The slot is found by the identity of its Tag object, so it is the exact slot
                // whose ConfigurationInfo passed the validity filter.
                this.SelectConfiguration(_configurationLayoutItems.Values.FirstOrDefault(item => ReferenceEquals(item.Tag, validConfiguration)));
                return;
            }
            else if (_isProtocolHandler)
            {
                // Protocol-handler mode skips the countdown. Because SetProtocolHandler also locks
                // the control, an empty slot 1 leads SelectConfiguration to return without opening
                // the file dialog.
                this.SelectConfiguration(_configurationLayoutItems.Values.FirstOrDefault());
                return;
            }
            else
            {
                if (false == _allowAutoLogin)
                {
                    this.DisableTimerEvents();
                }
                else
                {
                    // The countdown label names the file in slot 1, the same slot that
                    // LoadDefaultConfiguration_OnTimerEnd later selects.
                    _defaultConfigurationInfo = _configurationLayoutItems.Values.FirstOrDefault().Tag as ConfigurationInfo;
                    
                    // User Information Timer
                    _userInformationTimer = new Timer();
                    // With one-second ticks starting from _timeLeft = 5, the label reads 4, 3, 2,
                    // 1 and then 0. The sixth tick hides it, close to when the 5000 ms timer
                    // fires.
                    _userInformationTimer.Interval = 1000;
                    _userInformationTimer.Tick += this.UpdateLabelInformation;

                    // Load Default Configuration Timer
                    _loadDefaultConfigurationTimer = new Timer();
                    _loadDefaultConfigurationTimer.Interval = STOP_INTERVAL;
                    _loadDefaultConfigurationTimer.Tick += this.LoadDefaultConfiguration_OnTimerEnd;

                    _userInformationTimer.Start();
                    _loadDefaultConfigurationTimer.Start();
                }
            }
            
            // Reached only when none of the early returns above applies. It makes a click anywhere
            // on the parent form cancel the countdown.
            if (this.ParentForm != null)
            {
                this.DisableTimerEvents(this.ParentForm.Controls);
            }
        }

        #region Mouse Event

        /// <summary>
        /// Shows a hand cursor over the slot and add-new pictures to mark them as clickable.
        /// </summary>
        private void OnConfigurePicControlMouseEnter(object sender, EventArgs e)
        {
            if (sender is Control)
            {
                (sender as Control).Cursor = Cursors.Hand;
            }
        }

        private void OnConfigurePicControlMouseLeave(object sender, EventArgs e)
        {
            if (sender is Control)
            {
                (sender as Control).Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Handles a click on a slot picture, and is also called directly by ProcessCmdKey when
        /// Enter is pressed on a filled slot.
        /// </summary>
        private void OnConfigureItemMouseClick(object sender, MouseEventArgs e)
        {
            // Right clicks are ignored so the Remove Configuration context menu can open without
            // selecting the slot.
            if (e.Button == MouseButtons.Right)
            {
                return;
            }

            if (false == (sender is Control))
            {
                return;
            }
            
            if (this.IsValidConfiguration)
            {
                return;
            }
            
            // Maps the clicked picture back to its layout item. SelectConfiguration then rejects
            // anything that is not one of the four slots.
            var selectedConfigLayoutItem = this.mainLayoutControl.GetItemByControl(sender as Control);
            this.SelectConfiguration(selectedConfigLayoutItem);
        }
        #endregion

        #region Add New Configureation

        /// <summary>
        /// Wired to the add-new picture's Click event, and called by ProcessCmdKey when Enter is
        /// pressed on an empty slot.
        /// </summary>
        private void addNewPictureEdit_Click(object sender, EventArgs e)
        {
            this.OnAddNew();
        }

        #endregion
        #endregion

        #region Methods

        /// <summary>
        /// Countdown tick: while time remains, it takes one second off and shows it. Once _timeLeft
        /// reaches 0, the next tick stops this timer and hides the label.
        /// </summary>
        private void UpdateLabelInformation(object sender, System.EventArgs e)
        {
            if (_timeLeft > 0)
            {
                _timeLeft--;
                lblInfo.Visible = true;
                lblInfo.Text = string.Format("Auto selecting [{0}.config] after {1} second(s).", _defaultConfigurationInfo.FileName, _timeLeft);
            }
            else
            {
                _userInformationTimer.Stop();
                _userInformationTimer.Enabled = false;

                lblInfo.Visible = false;
            }
        }

        /// <summary>
        /// Fires once after STOP_INTERVAL. It stops its own timer first so slot 1 is not selected
        /// again on a later tick.
        /// </summary>
        private void LoadDefaultConfiguration_OnTimerEnd(object sender, EventArgs e)
        {
            _loadDefaultConfigurationTimer.Stop();
            _loadDefaultConfigurationTimer.Enabled = false;

            this.SelectConfiguration(_configurationLayoutItems.Values.FirstOrDefault());
        }

        /// <summary>
        /// An empty slot opens the add-new dialog unless the control is locked. A filled slot
        /// collapses the view to that slot alone, with hot-tracking off, the picture disabled and
        /// no context menu, and then raises ConfigurationFileSelected with its path.
        /// </summary>
        public void SelectConfiguration(LayoutControlItem layoutItem)
        {
            if (layoutItem == null)
            {
                return;
            }

            if (false == _configurationLayoutItems.Values.Contains(layoutItem))
            {
                return;
            }
            
            if (layoutItem.Tag == null)
            {
                if (false == _isConfigurationLocked)
                {
                    this.OnAddNew();
                    return;
                }

                return;
            }

            // BeginUpdate and EndUpdate group the visibility changes into one relayout.
            this.mainLayoutControl.BeginUpdate();

            addNewLayoutControlItem.Visibility = LayoutVisibility.Never;
            addNewEmptySpaceItem1.Visibility = LayoutVisibility.Never;
            addNewEmptySpaceItem2.Visibility = LayoutVisibility.Never;

            foreach (var configurationLayoutItem in _configurationLayoutItems.Values.Where(configurationLayoutItem => configurationLayoutItem != layoutItem))
            {
                configurationLayoutItem.Visibility = LayoutVisibility.Never;
            }
            this.mainLayoutControl.OptionsView.AllowHotTrack = false;

            // Whatever the toggle sets, the next line disables the selected picture, so it cannot
            // be clicked again while selected.
            layoutItem = this.ToggleEditabilityStatusOfPictureEditBox(layoutItem);
            layoutItem.Control.Enabled = false;

            (layoutItem.Control as PictureEdit).Properties.ShowMenu = false;
            (layoutItem.Control as PictureEdit).ContextMenuStrip = null;

            this.mainLayoutControl.EndUpdate();

            ConfigurationInfo configurationInfo = layoutItem.Tag as ConfigurationInfo;
            // The countdown is cancelled here only when a handler is attached, and it is cancelled
            // before the host is notified of the selection.
            if (configurationInfo != null && this.ConfigurationFileSelected != null)
            {
                this.DisableTimerEvents();
                this.ConfigurationFileSelected.Invoke(configurationInfo.FilePath);
            }
        }

        /// <summary>
        /// Recolours the slot whose path equals the argument, or whose name equals the argument's
        /// file name without extension, with the red or green icon. Example: "C:\cfg\Prod.config"
        /// matches a slot named "Prod". It also re-enables the picture, detaches its click handler
        /// and stops at the first match.
        /// </summary>
        public void ChangeSelectedConfigFileImage(bool isError, string selectedConfigFileNamePath)
        {
            foreach (var configurationLayoutItem in _configurationLayoutItems.Values)
            {
                var configurationInfo = (ConfigurationInfo)configurationLayoutItem.Tag;
                if (configurationInfo.FilePath.Equals(selectedConfigFileNamePath) ||
                    configurationInfo.FileName.Equals(Path.GetFileNameWithoutExtension(selectedConfigFileNamePath)))
                {
                    if (configurationLayoutItem.Control != null)
                    {
                        this.setTooltip(configurationLayoutItem, configurationInfo);

                        var pictureEdit =
                            (PictureEdit)this.mainLayoutControl.GetControlByName(configurationLayoutItem.Control.Name);
                        if (pictureEdit != null && pictureEdit.GetType() == typeof(PictureEdit))
                        {
                            pictureEdit.EditValue = isError ? INVALID_CONFIG_FILE_ICON : VALID_CONFIG_FILE_ICON;

                            // With the click handler detached, a recoloured slot ignores further
                            // clicks until ResetLayout or ResetConfigFileImage attaches the
                            // handler again.
                            pictureEdit.MouseClick -= this.OnConfigureItemMouseClick;
                            pictureEdit.Enabled = true;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Undoes SelectConfiguration: it shows all four slots again, restores their context menus
        /// and click handlers, and shows the add-new button when unlocked. It also clears
        /// IsValidConfiguration so slot clicks work again.
        /// </summary>
        public void ResetLayout()
        {
            this.mainLayoutControl.BeginUpdate();

            foreach (var pair in _configurationLayoutItems)
            {
                pair.Value.Visibility = LayoutVisibility.Always;

                if (pair.Value.Control != null)
                {
                    var pictureEdit = (PictureEdit)this.mainLayoutControl.GetControlByName(pair.Value.Control.Name);
                    if (pictureEdit != null)
                    {
                        pictureEdit.Properties.ShowMenu = true;
                        pictureEdit.ContextMenuStrip = this.contextMenuStrip1;

                        // The handler is detached before it is attached so that repeated resets
                        // never attach it twice and fire SelectConfiguration more than once per
                        // click.
                        pictureEdit.MouseClick -= this.OnConfigureItemMouseClick;
                        pictureEdit.MouseClick += this.OnConfigureItemMouseClick;
                    }
                }

                if (pair.Value.Control != null)
                {
                    // A picture whose Text reads "<Empty>" stays disabled. Every other picture is
                    // enabled.
                    pair.Value.Control.Enabled = !pair.Value.Control.Text.Equals("<Empty>");
                }
            }

            if (false == _isConfigurationLocked)
            {
                addNewLayoutControlItem.Visibility = LayoutVisibility.Always;
                addNewEmptySpaceItem1.Visibility = LayoutVisibility.Always;
                addNewEmptySpaceItem2.Visibility = LayoutVisibility.Always;
            }

            this.IsValidConfiguration = false;
            this.mainLayoutControl.OptionsView.AllowHotTrack = true;
            this.mainLayoutControl.EndUpdate();
        }

        /// <summary>
        /// Fills slots 1 to 4 in order from the sequence. i walks the slots and j walks the
        /// configurations, so items after the fourth are ignored and slots without an item are
        /// marked empty. Example: with 2 items, slots 1 and 2 are filled and slots 3 and 4 show
        /// "&lt;Empty&gt;".
        /// </summary>
        public void LoadConfigurations(IEnumerable<ConfigurationInfo> configurations, ConfigurationInfo defaultConfiguration)
        {
            var configurationItemCount = configurations.Count();
            for (int i = 1, j = 0; i <= NUMBER_OF_CONFIGURATION; i++)
            {
                var configurationLayoutItem = _configurationLayoutItems[i];
                if (j < configurationItemCount)
                {
                    var configurationInfo = configurations.ElementAt(j);
                    configurationLayoutItem.Text = TruncateConfigFileName(configurationInfo.FileName);
                    configurationLayoutItem.AppearanceItemCaption.ForeColor = Color.White;
                    configurationLayoutItem.AllowHotTrack = true;
                    // The Tag is the only link from a slot to its file. Selection, removal,
                    // validity counting and icon handling all read it.
                    configurationLayoutItem.Tag = configurationInfo;

                    this.setTooltip(configurationLayoutItem, configurationInfo);
                    (configurationLayoutItem.Control as PictureEdit).Properties.ShowMenu = true;
                    j++;
                }
                else
                {
                    configurationLayoutItem.AppearanceItemCaption.ForeColor = Color.Silver;
                    configurationLayoutItem.Text = "<Empty>";
                    configurationLayoutItem.AllowHotTrack = true;
                    // A null Tag marks the slot as empty everywhere else in this class.
                    configurationLayoutItem.Tag = null;
                    (configurationLayoutItem.Control as PictureEdit).Properties.ShowMenu = false;
                    this.setTooltip(configurationLayoutItem, null);
                }
            }
        }

        /// <summary>
        /// Gives empty slots the not-available icon and restores each filled slot's icon from the
        /// snapshot taken at the last removal. A filled slot with no snapshot entry keeps its
        /// current icon. Every picture is re-enabled with exactly one click handler.
        /// </summary>
        public void ResetConfigFileImage()
        {
            foreach (var configurationLayoutItem in _configurationLayoutItems.Values)
            {
                var filePath = string.Empty;
                if (configurationLayoutItem.Control != null)
                {
                    var pictureEdit = (PictureEdit)configurationLayoutItem.Control;

                    if (configurationLayoutItem.Tag != null)
                    {
                        filePath = (configurationLayoutItem.Tag as ConfigurationInfo).FilePath;
                    }

                    if (string.IsNullOrEmpty(filePath))
                    {
                        pictureEdit.EditValue = EMPTY_CONFIG_FILE_ICON;
                    }
                    else if (_lstOriginalImage.Keys.Contains(filePath))
                    {
                        pictureEdit.EditValue = _lstOriginalImage[filePath];
                    }

                    pictureEdit.MouseClick -= this.OnConfigureItemMouseClick;
                    pictureEdit.MouseClick += this.OnConfigureItemMouseClick;
                    pictureEdit.Enabled = true;
                }
            }
        }

        /// <summary>
        /// The Win32 GetFocus call returns the handle of the focused window, so ProcessCmdKey can
        /// act on whichever slot picture holds keyboard focus.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern IntPtr GetFocus();

        /// <summary>
        /// Keyboard access to the slots: Enter on an empty slot opens the add-new dialog, Enter on
        /// a filled slot acts like a left click, and Delete removes it. The key is still passed to
        /// the base class, so it is not consumed here.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            IntPtr focusedControlHandle = GetFocus();
            Control focusedControl = Control.FromChildHandle(focusedControlHandle);
            if (focusedControl is PictureEdit)
            {
                if (keyData == Keys.Return)
                {
                    LayoutControlItem pictureBoxLayoutControlItem = this.mainLayoutControl.GetItemByControl(focusedControl);
                    if (pictureBoxLayoutControlItem.Tag == null)
                    {
                        this.addNewPictureEdit_Click(focusedControl, new System.EventArgs());
                    }
                    else
                    {
                        this.OnConfigureItemMouseClick(focusedControl, new MouseEventArgs(MouseButtons.Left, 1, focusedControl.Location.X, focusedControl.Location.Y, 0));
                    }
                }
                else if (keyData == Keys.Delete)
                {
                    this.RemoveSelectedConfiguration(focusedControl, new EventArgs());
                }
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Locking hides the add-new button and removes every item from the shared context menu, so
        /// Remove is no longer offered on any slot.
        /// </summary>
        public void SetConfigurationLock(bool isConfigurationLocked)
        {
            _isConfigurationLocked = isConfigurationLocked;
            if (isConfigurationLocked)
            {
                addNewLayoutControlItem.Visibility = LayoutVisibility.Never;
                this.contextMenuStrip1.Items.Clear();
            }
            else
            {
                addNewLayoutControlItem.Visibility = LayoutVisibility.Always;
            }
        }

        /// <summary>
        /// Turning this on also locks the control and enables auto-login. Passing false clears only
        /// this flag and leaves the lock and auto-login as they were.
        /// </summary>
        public void SetProtocolHandler(bool isProtocolHandler)
        {
            _isProtocolHandler = isProtocolHandler;
            if (isProtocolHandler)
            {
                this.SetConfigurationLock(isProtocolHandler);
                this.SetConfigurationAutoLogin(isProtocolHandler);
            }
        }

        public void SetConfigurationAutoLogin(bool allowAutoLogin)
        {
            _allowAutoLogin = allowAutoLogin;
        }

        /// <summary>
        /// The countdown is stopped before the modal dialog opens so the auto-select cannot fire
        /// while the dialog is open. The control only reports the chosen path; it does not put the
        /// file into a slot itself.
        /// </summary>
        private void OnAddNew()
        {
            OpenFileDialog fDialog = new OpenFileDialog();
            fDialog.RestoreDirectory = true;
            fDialog.Multiselect = false;
            fDialog.Filter = "Configuration Files(*.config)|*.config";

            this.DisableTimerEvents();
            if (fDialog.ShowDialog(this) == DialogResult.OK &&
                this.ConfigurationFileAdded != null)
            {
                this.ConfigurationFileAdded.Invoke(fDialog.FileName);
            }

            if (fDialog != null)
            {
                fDialog.Dispose();
            }
        }

        /// <summary>
        /// Converts the valid and invalid icons to byte arrays and enables the slot's picture when
        /// its EditValue equals either of them.
        /// </summary>
        private LayoutControlItem ToggleEditabilityStatusOfPictureEditBox(LayoutControlItem pictureEditLayoutControlItem)
        {
            var p = (PictureEdit)mainLayoutControl.GetControlByName(pictureEditLayoutControlItem.Control.Name);
            var validConfigFileIcon = ByteImageConverter.ToByteArray(VALID_CONFIG_FILE_ICON, VALID_CONFIG_FILE_ICON.RawFormat);
            var invalidConfigFileIcon = ByteImageConverter.ToByteArray(INVALID_CONFIG_FILE_ICON, INVALID_CONFIG_FILE_ICON.RawFormat);

            if (p.EditValue == validConfigFileIcon || p.EditValue == invalidConfigFileIcon)
            {
                pictureEditLayoutControlItem.Control.Enabled = true;
            }

            return pictureEditLayoutControlItem;
        }

        /// <summary>
        /// Keeps captions to at most 14 characters. A longer name becomes its first 11 characters
        /// plus "...", so "ProductionServer" (16 characters) becomes "ProductionS...". Null or
        /// empty input gives an empty string.
        /// </summary>
        private string TruncateConfigFileName(string fileName)
        {
            if (false == string.IsNullOrEmpty(fileName))
            {
                return fileName.Length > 14 ? fileName.Substring(0, 11) + "..." : fileName;
            }

            return string.Empty;
        }

        /// <summary>
        /// A null configuration turns the tooltip off. Otherwise the tooltip shows the full file
        /// path.
        /// </summary>
        private void setTooltip(LayoutControlItem layoutItem, ConfigurationInfo configuration)
        {
            PictureEdit pictureEdit = layoutItem.Control as PictureEdit;
            if (pictureEdit != null)
            {
                if (configuration == null)
                {
                    pictureEdit.ShowToolTips = false;
                    pictureEdit.ToolTip = null;
                    return;
                }

                pictureEdit.ShowToolTips = true;
                pictureEdit.ToolTip = configuration.FilePath;
            }
        }

        /// <summary>
        /// The sender is either a slot picture (Delete key) or the Remove menu item, whose owning
        /// ContextMenuStrip's SourceControl is the picture that was right-clicked. Only one of the
        /// four slots is accepted, and only a filled one raises ConfigurationFileRemoved.
        /// </summary>
        private void RemoveSelectedConfiguration(object sender, EventArgs e)
        {
            PictureEdit pEdit = null;
            if (sender is PictureEdit)
            {
                pEdit = sender as PictureEdit;
            }
            else if ((((sender as ToolStripDropDownItem).Owner as ContextMenuStrip).SourceControl) != null)
            {

                Control control = (((sender as ToolStripDropDownItem).Owner as ContextMenuStrip).SourceControl);
                pEdit = control as PictureEdit;
            }
            if (pEdit == null) { return; }

            var selectedConfigLayoutItem = this.mainLayoutControl.GetItemByControl(pEdit);
            if (selectedConfigLayoutItem == null ||
                selectedConfigLayoutItem.Control != pEdit ||
                false == _configurationLayoutItems.Values.Contains(selectedConfigLayoutItem))
            {
                return;
            }

            var configurationLayoutItems = _configurationLayoutItems.Values.First(configurationLayoutItem => configurationLayoutItem == selectedConfigLayoutItem);
            if (configurationLayoutItems.Tag != null)
            {
                // The icons are captured before the event is raised so that ResetConfigFileImage
                // can restore them after the host has handled the removal.
                this.SaveStateOfImageLocation();
                if (ConfigurationFileRemoved != null)
                {
                    this.ConfigurationFileRemoved((configurationLayoutItems.Tag as ConfigurationInfo).FilePath);
                }
            }
        }

        /// <summary>
        /// Records the current icon of every filled slot under its file path, replacing the
        /// previous snapshot.
        /// </summary>
        private void SaveStateOfImageLocation()
        {
            //Need to clear the previous collections before we should add new collection. Otherwise exception has occurred when repeating the process.
            _lstOriginalImage.Clear();

            foreach (var configurationLayoutItem in _configurationLayoutItems.Values)
            {
                if (configurationLayoutItem.Tag != null)
                {
                    var pictureEdit = (PictureEdit)this.mainLayoutControl.GetControlByName(configurationLayoutItem.Control.Name);
                    _lstOriginalImage.Add((configurationLayoutItem.Tag as ConfigurationInfo).FilePath, (Bitmap)pictureEdit.EditValue);
                }
            }
        }

        /// <summary>
        /// Walks the control tree recursively and attaches a click handler to every control that
        /// cancels the countdown. These handlers are anonymous and are never detached.
        /// </summary>
        private void DisableTimerEvents(Control.ControlCollection controls)
        {
            foreach (Control control in controls)
            {
                control.MouseClick += (sender, e) =>
                {
                    this.DisableTimerEvents();
                };

                if (control.Controls.Count > 0)
                {
                    this.DisableTimerEvents(control.Controls);
                }
            }
        }

        /// <summary>
        /// Stops, unhooks, disposes and nulls each timer that exists, then clears the label. On a
        /// second call both timers are already null, so only the label is cleared.
        /// </summary>
        private void DisableTimerEvents()
        {
            if (_userInformationTimer != null)
            {
                _userInformationTimer.Enabled = false;
                _userInformationTimer.Stop();

                _userInformationTimer.Tick -= this.UpdateLabelInformation;
                _userInformationTimer.Dispose();
                _userInformationTimer = null;
            }

            if (_loadDefaultConfigurationTimer != null)
            {
                _loadDefaultConfigurationTimer.Enabled = false;
                _loadDefaultConfigurationTimer.Stop();

                _loadDefaultConfigurationTimer.Tick -= this.LoadDefaultConfiguration_OnTimerEnd;
                _loadDefaultConfigurationTimer.Dispose();
                _loadDefaultConfigurationTimer = null;
            }

            lblInfo.Text = string.Empty;
        }

        /// <summary>
        /// Returns the ConfigurationInfo of each filled slot whose IsValidPath is true. ToList
        /// builds the list immediately, so it reflects the Tags as they were at the time of the
        /// call.
        /// </summary>
        private IEnumerable<ConfigurationInfo> ValidConfigurationItems()
        {
            return _configurationLayoutItems.Values
                                            .Where(configurationLayoutItem => configurationLayoutItem != null && configurationLayoutItem.Tag != null)
                                            .Select(configurationLayoutItem => configurationLayoutItem.Tag as ConfigurationInfo)
                                            .Where(configurationInfo => configurationInfo.IsValidPath).ToList();
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Besides the designer components, this detaches and disposes both countdown timers if
        /// they still exist, so a pending tick cannot reach a disposed control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            this.lblInfo.Appearance.Font = null;

            if (_loadDefaultConfigurationTimer != null)
            {
                _loadDefaultConfigurationTimer.Tick -= this.LoadDefaultConfiguration_OnTimerEnd;
                _loadDefaultConfigurationTimer.Dispose();
                _loadDefaultConfigurationTimer = null;
            }

            if (_userInformationTimer != null)
            {
                _userInformationTimer.Tick -= this.UpdateLabelInformation;
                _userInformationTimer.Dispose();
                _userInformationTimer = null;
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Designer

        /// <summary>
        /// Designer-created controls. The four slot pictures and their layout items are the ones
        /// mapped into _configurationLayoutItems.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private LayoutControl mainLayoutControl;
        private LayoutControlGroup mainLayoutControlGroup;
        private PictureEdit configure4pictureEdit;
        private PictureEdit configure3PictureEdit;
        private PictureEdit configure2PictureEdit;
        private PictureEdit configure1PictureEdit;
        private LayoutControlItem configure1LayoutControlItem;
        private LayoutControlItem configure2LayoutControlItem;
        private LayoutControlItem configure3LayoutControlItem;
        private LayoutControlItem configure4LayoutControlItem;

        private PictureEdit addNewPictureEdit;
        private LayoutControlItem addNewLayoutControlItem;
        private EmptySpaceItem emptySpaceItem2_1;
        private EmptySpaceItem addNewEmptySpaceItem2;
        private EmptySpaceItem addNewEmptySpaceItem1;
        private EmptySpaceItem emptySpaceItem2;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem removeConfigurationToolStripMenuItem;
        private LabelControl lblInfo;
        private LayoutControlItem layoutControlItem1;
        
        /// <summary>
        /// Builds the layout: a centred label row at the top, four 87 by 89 slot items side by
        /// side, and the add-new button between two spacers on the right. Each slot picture is
        /// wired to the click and hover handlers and to the shared context menu, whose Remove item
        /// calls RemoveSelectedConfiguration.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mainLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.lblInfo = new DevExpress.XtraEditors.LabelControl();
            this.addNewPictureEdit = new DevExpress.XtraEditors.PictureEdit();
            this.configure4pictureEdit = new DevExpress.XtraEditors.PictureEdit();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.removeConfigurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.configure3PictureEdit = new DevExpress.XtraEditors.PictureEdit();
            this.configure2PictureEdit = new DevExpress.XtraEditors.PictureEdit();
            this.configure1PictureEdit = new DevExpress.XtraEditors.PictureEdit();
            this.mainLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.addNewEmptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.addNewEmptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.addNewLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.configure1LayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.configure4LayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.configure2LayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.configure3LayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2_1 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutControl)).BeginInit();
            this.mainLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.addNewPictureEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.configure4pictureEdit.Properties)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.configure3PictureEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.configure2PictureEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.configure1PictureEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.addNewEmptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.addNewEmptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.addNewLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.configure1LayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.configure4LayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.configure2LayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.configure3LayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2_1)).BeginInit();
            this.SuspendLayout();
            // 
            // mainLayoutControl
            // 
            this.mainLayoutControl.AllowCustomizationMenu = false;
            this.mainLayoutControl.Controls.Add(this.lblInfo);
            this.mainLayoutControl.Controls.Add(this.addNewPictureEdit);
            this.mainLayoutControl.Controls.Add(this.configure4pictureEdit);
            this.mainLayoutControl.Controls.Add(this.configure3PictureEdit);
            this.mainLayoutControl.Controls.Add(this.configure2PictureEdit);
            this.mainLayoutControl.Controls.Add(this.configure1PictureEdit);
            this.mainLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainLayoutControl.Location = new System.Drawing.Point(0, 0);
            this.mainLayoutControl.Name = "mainLayoutControl";
            this.mainLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(879, 162, 317, 350);
            this.mainLayoutControl.OptionsView.AllowHotTrack = true;
            this.mainLayoutControl.Root = this.mainLayoutControlGroup;
            this.mainLayoutControl.Size = new System.Drawing.Size(425, 135);
            this.mainLayoutControl.TabIndex = 0;
            this.mainLayoutControl.Text = "layoutControl1";
            // 
            // lblInfo
            // 
            this.lblInfo.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblInfo.Location = new System.Drawing.Point(175, 7);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(75, 13);
            this.lblInfo.StyleController = this.mainLayoutControl;
            this.lblInfo.TabIndex = 6;
            this.lblInfo.Text = "labelControl1";
            this.lblInfo.Appearance.ForeColor = Color.White;
            // 
            // addNewPictureEdit
            // 
            this.addNewPictureEdit.EditValue = Resources.Button_Add;
            this.addNewPictureEdit.Location = new System.Drawing.Point(355, 53);
            this.addNewPictureEdit.Name = "addNewPictureEdit";
            this.addNewPictureEdit.Properties.AllowFocused = false;
            this.addNewPictureEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.addNewPictureEdit.Properties.Appearance.Options.UseBackColor = true;
            this.addNewPictureEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.addNewPictureEdit.Properties.ShowMenu = false;
            this.addNewPictureEdit.Size = new System.Drawing.Size(63, 25);
            this.addNewPictureEdit.StyleController = this.mainLayoutControl;
            this.addNewPictureEdit.TabIndex = 5;
            this.addNewPictureEdit.Click += this.addNewPictureEdit_Click;
            this.addNewPictureEdit.MouseEnter += this.OnConfigurePicControlMouseEnter;
            this.addNewPictureEdit.MouseLeave += this.OnConfigurePicControlMouseLeave;
            // 
            // configure4pictureEdit
            // 
            this.configure4pictureEdit.EditValue = Resources.FileType_Config_NA;
            this.configure4pictureEdit.Location = new System.Drawing.Point(268, 24);
            this.configure4pictureEdit.Name = "configure4pictureEdit";
            this.configure4pictureEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.configure4pictureEdit.Properties.Appearance.Options.UseBackColor = true;
            this.configure4pictureEdit.Properties.ContextMenuStrip = this.contextMenuStrip1;
            this.configure4pictureEdit.Size = new System.Drawing.Size(83, 69);
            this.configure4pictureEdit.StyleController = this.mainLayoutControl;
            this.configure4pictureEdit.TabIndex = 4;
            this.configure4pictureEdit.TabStop = true;
            this.configure4pictureEdit.MouseClick += this.OnConfigureItemMouseClick;
            this.configure4pictureEdit.MouseEnter += this.OnConfigurePicControlMouseEnter;
            this.configure4pictureEdit.MouseLeave += this.OnConfigurePicControlMouseLeave;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.removeConfigurationToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(195, 26);
            // 
            // removeConfigurationToolStripMenuItem
            // 
            this.removeConfigurationToolStripMenuItem.Name = "removeConfigurationToolStripMenuItem";
            this.removeConfigurationToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.removeConfigurationToolStripMenuItem.Text = "Remove Configuration";
            this.removeConfigurationToolStripMenuItem.Click += this.RemoveSelectedConfiguration;
            // 
            // configure3PictureEdit
            // 
            this.configure3PictureEdit.EditValue = Resources.FileType_Config_NA;
            this.configure3PictureEdit.Location = new System.Drawing.Point(181, 24);
            this.configure3PictureEdit.Name = "configure3PictureEdit";
            this.configure3PictureEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.configure3PictureEdit.Properties.Appearance.Options.UseBackColor = true;
            this.configure3PictureEdit.Properties.ContextMenuStrip = this.contextMenuStrip1;
            this.configure3PictureEdit.Size = new System.Drawing.Size(83, 69);
            this.configure3PictureEdit.StyleController = this.mainLayoutControl;
            this.configure3PictureEdit.TabIndex = 3;
            this.configure3PictureEdit.TabStop = true;
            this.configure3PictureEdit.MouseClick += this.OnConfigureItemMouseClick;
            this.configure3PictureEdit.MouseEnter += this.OnConfigurePicControlMouseEnter;
            this.configure3PictureEdit.MouseLeave += this.OnConfigurePicControlMouseLeave;
            // 
            // configure2PictureEdit
            // 
            this.configure2PictureEdit.EditValue = Resources.FileType_Config_NA;
            this.configure2PictureEdit.Location = new System.Drawing.Point(94, 24);
            this.configure2PictureEdit.Name = "configure2PictureEdit";
            this.configure2PictureEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.configure2PictureEdit.Properties.Appearance.Options.UseBackColor = true;
            this.configure2PictureEdit.Properties.ContextMenuStrip = this.contextMenuStrip1;
            this.configure2PictureEdit.Size = new System.Drawing.Size(83, 69);
            this.configure2PictureEdit.StyleController = this.mainLayoutControl;
            this.configure2PictureEdit.TabIndex = 2;
            this.configure2PictureEdit.TabStop = true;
            this.configure2PictureEdit.MouseClick += this.OnConfigureItemMouseClick;
            this.configure2PictureEdit.MouseEnter += this.OnConfigurePicControlMouseEnter;
            this.configure2PictureEdit.MouseLeave += this.OnConfigurePicControlMouseLeave;
            // 
            // configure1PictureEdit
            // 
            this.configure1PictureEdit.EditValue = Resources.FileType_Config_NA;
            this.configure1PictureEdit.Location = new System.Drawing.Point(7, 24);
            this.configure1PictureEdit.Name = "configure1PictureEdit";
            this.configure1PictureEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.configure1PictureEdit.Properties.Appearance.Options.UseBackColor = true;
            this.configure1PictureEdit.Properties.ContextMenuStrip = this.contextMenuStrip1;
            this.configure1PictureEdit.Size = new System.Drawing.Size(83, 69);
            this.configure1PictureEdit.StyleController = this.mainLayoutControl;
            this.configure1PictureEdit.TabIndex = 1;
            this.configure1PictureEdit.TabStop = true;
            this.configure1PictureEdit.MouseClick += this.OnConfigureItemMouseClick;
            this.configure1PictureEdit.MouseEnter += this.OnConfigurePicControlMouseEnter;
            this.configure1PictureEdit.MouseLeave += this.OnConfigurePicControlMouseLeave;
            // 
            // mainLayoutControlGroup
            // 
            this.mainLayoutControlGroup.CustomizationFormText = "mainLayoutControlGroup";
            this.mainLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.mainLayoutControlGroup.GroupBordersVisible = false;
            this.mainLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem2,
            this.addNewEmptySpaceItem2,
            this.addNewEmptySpaceItem1,
            this.addNewLayoutControlItem,
            this.configure1LayoutControlItem,
            this.configure4LayoutControlItem,
            this.configure2LayoutControlItem,
            this.configure3LayoutControlItem,
            this.layoutControlItem1});
            this.mainLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this.mainLayoutControlGroup.Name = "mainLayoutControlGroup";
            this.mainLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.mainLayoutControlGroup.Size = new System.Drawing.Size(425, 135);
            this.mainLayoutControlGroup.Text = "mainLayoutControlGroup";
            this.mainLayoutControlGroup.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 106);
            this.emptySpaceItem2.MaxSize = new System.Drawing.Size(0, 18);
            this.emptySpaceItem2.MinSize = new System.Drawing.Size(10, 18);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(415, 19);
            this.emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem2.Text = "emptySpaceItem2";
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // addNewEmptySpaceItem2
            // 
            this.addNewEmptySpaceItem2.AllowHotTrack = false;
            this.addNewEmptySpaceItem2.CustomizationFormText = "addNewEmptySpaceItem2";
            this.addNewEmptySpaceItem2.Location = new System.Drawing.Point(348, 75);
            this.addNewEmptySpaceItem2.MaxSize = new System.Drawing.Size(67, 31);
            this.addNewEmptySpaceItem2.MinSize = new System.Drawing.Size(67, 31);
            this.addNewEmptySpaceItem2.Name = "addNewEmptySpaceItem2";
            this.addNewEmptySpaceItem2.Size = new System.Drawing.Size(67, 31);
            this.addNewEmptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.addNewEmptySpaceItem2.Text = "addNewEmptySpaceItem2";
            this.addNewEmptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // addNewEmptySpaceItem1
            // 
            this.addNewEmptySpaceItem1.AllowHotTrack = false;
            this.addNewEmptySpaceItem1.CustomizationFormText = "addNewEmptySpaceItem1";
            this.addNewEmptySpaceItem1.Location = new System.Drawing.Point(348, 17);
            this.addNewEmptySpaceItem1.MaxSize = new System.Drawing.Size(67, 29);
            this.addNewEmptySpaceItem1.MinSize = new System.Drawing.Size(67, 29);
            this.addNewEmptySpaceItem1.Name = "addNewEmptySpaceItem1";
            this.addNewEmptySpaceItem1.Size = new System.Drawing.Size(67, 29);
            this.addNewEmptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.addNewEmptySpaceItem1.Text = "addNewEmptySpaceItem1";
            this.addNewEmptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // addNewLayoutControlItem
            // 
            this.addNewLayoutControlItem.AllowHotTrack = false;
            this.addNewLayoutControlItem.Control = this.addNewPictureEdit;
            this.addNewLayoutControlItem.CustomizationFormText = "addNewLayoutControlItem";
            this.addNewLayoutControlItem.Location = new System.Drawing.Point(348, 46);
            this.addNewLayoutControlItem.MaxSize = new System.Drawing.Size(67, 29);
            this.addNewLayoutControlItem.MinSize = new System.Drawing.Size(67, 29);
            this.addNewLayoutControlItem.Name = "addNewLayoutControlItem";
            this.addNewLayoutControlItem.Size = new System.Drawing.Size(67, 29);
            this.addNewLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.addNewLayoutControlItem.Text = "Add New";
            this.addNewLayoutControlItem.TextLocation = DevExpress.Utils.Locations.Bottom;
            this.addNewLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.addNewLayoutControlItem.TextToControlDistance = 0;
            this.addNewLayoutControlItem.TextVisible = false;
            // 
            // configure1LayoutControlItem
            // 
            this.configure1LayoutControlItem.AllowHotTrack = false;
            this.configure1LayoutControlItem.AppearanceItemCaption.ForeColor = System.Drawing.Color.White;
            this.configure1LayoutControlItem.AppearanceItemCaption.Options.UseForeColor = true;
            this.configure1LayoutControlItem.AppearanceItemCaption.Options.UseTextOptions = true;
            this.configure1LayoutControlItem.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.configure1LayoutControlItem.Control = this.configure1PictureEdit;
            this.configure1LayoutControlItem.CustomizationFormText = "configure1LayoutControlItem";
            this.configure1LayoutControlItem.Location = new System.Drawing.Point(0, 17);
            this.configure1LayoutControlItem.MaxSize = new System.Drawing.Size(87, 89);
            this.configure1LayoutControlItem.MinSize = new System.Drawing.Size(87, 89);
            this.configure1LayoutControlItem.Name = "configure1LayoutControlItem";
            this.configure1LayoutControlItem.Size = new System.Drawing.Size(87, 89);
            this.configure1LayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.configure1LayoutControlItem.Text = "<Empty>";
            this.configure1LayoutControlItem.TextLocation = DevExpress.Utils.Locations.Top;
            this.configure1LayoutControlItem.TextSize = new System.Drawing.Size(46, 13);
            // 
            // configure4LayoutControlItem
            // 
            this.configure4LayoutControlItem.AllowHotTrack = false;
            this.configure4LayoutControlItem.AppearanceItemCaption.ForeColor = System.Drawing.Color.White;
            this.configure4LayoutControlItem.AppearanceItemCaption.Options.UseForeColor = true;
            this.configure4LayoutControlItem.AppearanceItemCaption.Options.UseTextOptions = true;
            this.configure4LayoutControlItem.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.configure4LayoutControlItem.Control = this.configure4pictureEdit;
            this.configure4LayoutControlItem.CustomizationFormText = "configure4LayoutControlItem";
            this.configure4LayoutControlItem.Location = new System.Drawing.Point(261, 17);
            this.configure4LayoutControlItem.MaxSize = new System.Drawing.Size(87, 89);
            this.configure4LayoutControlItem.MinSize = new System.Drawing.Size(87, 89);
            this.configure4LayoutControlItem.Name = "configure4LayoutControlItem";
            this.configure4LayoutControlItem.Size = new System.Drawing.Size(87, 89);
            this.configure4LayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.configure4LayoutControlItem.Text = "<Empty>";
            this.configure4LayoutControlItem.TextLocation = DevExpress.Utils.Locations.Top;
            this.configure4LayoutControlItem.TextSize = new System.Drawing.Size(46, 13);
            // 
            // configure2LayoutControlItem
            // 
            this.configure2LayoutControlItem.AllowHotTrack = false;
            this.configure2LayoutControlItem.AppearanceItemCaption.ForeColor = System.Drawing.Color.White;
            this.configure2LayoutControlItem.AppearanceItemCaption.Options.UseForeColor = true;
            this.configure2LayoutControlItem.AppearanceItemCaption.Options.UseTextOptions = true;
            this.configure2LayoutControlItem.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.configure2LayoutControlItem.Control = this.configure2PictureEdit;
            this.configure2LayoutControlItem.CustomizationFormText = "configure2LayoutControlItem";
            this.configure2LayoutControlItem.Location = new System.Drawing.Point(87, 17);
            this.configure2LayoutControlItem.MaxSize = new System.Drawing.Size(87, 89);
            this.configure2LayoutControlItem.MinSize = new System.Drawing.Size(87, 89);
            this.configure2LayoutControlItem.Name = "configure2LayoutControlItem";
            this.configure2LayoutControlItem.Size = new System.Drawing.Size(87, 89);
            this.configure2LayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.configure2LayoutControlItem.Text = "<Empty>";
            this.configure2LayoutControlItem.TextLocation = DevExpress.Utils.Locations.Top;
            this.configure2LayoutControlItem.TextSize = new System.Drawing.Size(46, 13);
            // 
            // configure3LayoutControlItem
            // 
            this.configure3LayoutControlItem.AllowHotTrack = false;
            this.configure3LayoutControlItem.AppearanceItemCaption.ForeColor = System.Drawing.Color.White;
            this.configure3LayoutControlItem.AppearanceItemCaption.Options.UseForeColor = true;
            this.configure3LayoutControlItem.AppearanceItemCaption.Options.UseTextOptions = true;
            this.configure3LayoutControlItem.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.configure3LayoutControlItem.Control = this.configure3PictureEdit;
            this.configure3LayoutControlItem.CustomizationFormText = "configure3LayoutControlItem";
            this.configure3LayoutControlItem.Location = new System.Drawing.Point(174, 17);
            this.configure3LayoutControlItem.MaxSize = new System.Drawing.Size(87, 89);
            this.configure3LayoutControlItem.MinSize = new System.Drawing.Size(87, 89);
            this.configure3LayoutControlItem.Name = "configure3LayoutControlItem";
            this.configure3LayoutControlItem.Size = new System.Drawing.Size(87, 89);
            this.configure3LayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.configure3LayoutControlItem.Text = "<Empty>";
            this.configure3LayoutControlItem.TextLocation = DevExpress.Utils.Locations.Top;
            this.configure3LayoutControlItem.TextSize = new System.Drawing.Size(46, 13);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.AllowHotTrack = false;
            this.layoutControlItem1.Control = this.lblInfo;
            this.layoutControlItem1.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(415, 17);
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // emptySpaceItem2_1
            // 
            this.emptySpaceItem2_1.AllowHotTrack = false;
            this.emptySpaceItem2_1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem2_1.Location = new System.Drawing.Point(0, 103);
            this.emptySpaceItem2_1.MaxSize = new System.Drawing.Size(336, 23);
            this.emptySpaceItem2_1.MinSize = new System.Drawing.Size(336, 23);
            this.emptySpaceItem2_1.Name = "emptySpaceItem2_1";
            this.emptySpaceItem2_1.Size = new System.Drawing.Size(449, 23);
            this.emptySpaceItem2_1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem2_1.Text = "emptySpaceItem2_1";
            this.emptySpaceItem2_1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // ConfigurationControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mainLayoutControl);
            this.Name = "ConfigurationControl";
            this.Size = new System.Drawing.Size(425, 135);
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutControl)).EndInit();
            this.mainLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.addNewPictureEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.configure4pictureEdit.Properties)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.configure3PictureEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.configure2PictureEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.configure1PictureEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.addNewEmptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.addNewEmptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.addNewLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.configure1LayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.configure4LayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.configure2LayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.configure3LayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2_1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
