namespace MyData.Components.Attachments
{
    using MyData.Components.Control;
    using MyData.Util;

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    /// <summary>
    /// Represents a photo viewer displayed as a slide show.
    /// </summary>
    public sealed class PhotoViewerSlideShow : MyDataBaseForm
    {
        #region Constants

        /// <summary>
        /// Contains the number of milliseconds in one second.
        /// </summary>
        private const int CONST_INT_NUM_MILLISECS_IN_ONE_SEC = 1000;

        #endregion

        #region Fields (assigned in the constructor)

        /// <summary>
        /// The path to the attachments folder.
        /// </summary>
        private readonly string strPathAttachments = string.Empty;

        /// <summary>
        /// The name of the asset category.
        /// </summary>
        private readonly string strAssetCategoryName = string.Empty;

        /// <summary>
        /// The GUID of the asset.
        /// </summary>
        private readonly string strAssetID = string.Empty;

        /// <summary>
        /// Dictionary of short cut keys to actions.
        /// </summary>
        private readonly Dictionary<Keys, string> dicShortcutKeysToActions
                                                      = new Dictionary<Keys, string>(6);

        #endregion

        #region Fields (not initialised in the constructor)

        /// <summary>
        /// The photo to display.
        /// </summary>
        private Image imgPhoto = null;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Timer for the slide show.
        /// </summary>
        private System.Windows.Forms.Timer tmrSlideShow = null;

        /// <summary>
        /// BindingNavigator for control of the photo viewer.
        /// </summary>
        private BindingNavigator navBinding = null;

        /// <summary>
        /// ToolStripLabel (actually displays the total number of photo records for the asset).
        /// </summary>
        private ToolStripLabel tslCountPhotos = null;

        /// <summary>
        /// ToolStripButton for navigation to the first photo record.
        /// </summary>
        private ToolStripButton btnMovePhotoFirst = null;

        /// <summary>
        /// ToolStripButton for navigation to the previous photo record.
        /// </summary>
        private ToolStripButton btnMovePhotoPrevious = null;

        /// <summary>
        /// ToolStripSeparator for spacing.
        /// </summary>
        private ToolStripSeparator tssSeparator01 = null;

        /// <summary>
        /// ToolStripTextBox for the photo position.
        /// </summary>
        private ToolStripTextBox txtPhotoPosition = null;

        /// <summary>
        /// ToolStripSeparator for spacing.
        /// </summary>
        private ToolStripSeparator tssSeparator02 = null;

        /// <summary>
        /// ToolStripButton for navigation to the next photo record.
        /// </summary>
        private ToolStripButton btnMovePhotoNext = null;

        /// <summary>
        /// ToolStripButton for navigation to the last photo record.
        /// </summary>
        private ToolStripButton btnMovePhotoLast = null;

        /// <summary>
        /// ToolStripSeparator for spacing.
        /// </summary>
        private ToolStripSeparator tssSeparator03 = null;

        /// <summary>
        /// ToolStripButton for the play button.
        /// </summary>
        private ToolStripButton btnPlay = null;

        /// <summary>
        /// ToolStripButton for pause.
        /// </summary>
        private ToolStripButton btnPause = null;

        /// <summary>
        /// ToolStripButton for stop.
        /// </summary>
        private ToolStripButton btnStop = null;

        /// <summary>
        /// ToolStripSeparator for spacing.
        /// </summary>
        private ToolStripSeparator tssSeparator04 = null;

        /// <summary>
        /// Panel to hold the slide show controls.
        /// </summary>
        private Panel pnlSlideShowControls = null;

        /// <summary>
        /// SpinEdit for changing the delay between photo records when playing the slide show.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit nudDelay = null;

        /// <summary>
        /// Label for displaying some text before the SpinEdit.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl lblDelay = null;

        /// <summary>
        /// Label for displaying some text after the SpinEdit.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl lblSeconds = null;

        /// <summary>
        /// ContextMenuStrip for displaying shortcut keys and for quick control.
        /// </summary>
        private ContextMenuStrip cmsContextMenuStrip = null;

        /// <summary>
        /// PhotoPreviewUnavailable control.
        /// </summary>
        private PhotoPreviewUnavailable ppuPhotoPreviewUnavailable = null;

        /// <summary>
        /// ImageList for the icons play/pause.
        /// </summary>
        private System.Windows.Forms.ImageList iltIconsPlayPause = null;

        /// <summary>
        /// LabelControl for the icons play/pause.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl lblIconsPlayPause = null;

        /// <summary>
        /// Timer for the icons play/pause.
        /// </summary>
        private System.Windows.Forms.Timer tmrIconsPlayPause = null;

        /// <summary>
        /// The position in the Screen coordinates where the photo viewer controls needs to be moved to.
        /// </summary>
        private Point pntMovePosition = new Point(0, 0);

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="PhotoViewerSlideShow"/> class.
        /// </summary>
        /// <param name="srcBindingAttachments">
        /// The source of the binding attachments.
        /// </param>
        /// <param name="strPathAttachments">
        /// The path to the attachments folder.
        /// </param>
        /// <param name="strAssetCategoryName">
        /// The name of the asset category.
        /// </param>
        /// <param name="strAssetID">
        /// The GUID of the asset.
        /// </param>
        public PhotoViewerSlideShow(BindingSource srcBindingAttachments
                                  , string strPathAttachments
                                  , string strAssetCategoryName
                                  , string strAssetID)
        {
            //
            // Required for Windows Form Designer support
            //
            this.InitializeComponent();

            //
            // Perform any additional initialisation
            //
            this.InitialiseShortcutKeys();
            this.InitialiseFloatingToolbar();
            this.InitialiseContextMenuStrip();
            this.InitialiseBindingNavigator(srcBindingAttachments);
            this.strPathAttachments = strPathAttachments;
            this.strAssetCategoryName = strAssetCategoryName;
            this.strAssetID = strAssetID;

            //
            // Activate double buffering
            //
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            // AllPaintingInWmPaint together with OptimizedDoubleBuffer avoids flicker when the
            // photo is redrawn on every tick; ResizeRedraw below repaints the whole photo after a
            // resize so the centring stays correct.
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            //
            // Redraw the background of the form on resize
            //
            this.SetStyle(ControlStyles.ResizeRedraw, true);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the photo to display.
        /// </summary>
        public Image Photo
        {
            get
            {
                return this.imgPhoto;
            }

            set
            {
                //
                // Assign the new image
                //
                this.imgPhoto = value;

                //
                // Determine whether to show/hide the "Photo Preview Unavailable" message
                //
                if (value == null)
                {
                    //
                    // Show the "Photo Preview Unavailable" message
                    //
                    MDUtilities.SetCenteredLocation(this.ppuPhotoPreviewUnavailable, this.ClientSize);
                    // The placeholder is centred before it is shown, and it is re-centred on
                    // resize only while it is visible.
                    this.ppuPhotoPreviewUnavailable.Visible = true;
                }
                else
                {
                    //
                    // Hide the "Photo Preview Unavailable" message
                    //
                    this.ppuPhotoPreviewUnavailable.Visible = false;
                }

                //
                // Force a repaint
                //
                this.Refresh();
            }
        }

        #endregion

        #region Overriden methods

        /// <summary>
        /// Overriden - OnPaint.
        /// </summary>
        /// <param name="evtPEArgs">
        /// A PaintEventArgs that contains data related to this event.
        /// </param>
        protected override void OnPaint(PaintEventArgs evtPEArgs)
        {
            base.OnPaint(evtPEArgs);

            //
            // Return immediately if there is no photo to display
            //
            if (this.Photo == null)
            {
                // The photo is drawn only within OnPaint, aspect ratio preserved and centred; with
                // no photo only the black background and child controls appear.
                return;
            }

            //
            // Ready to draw the photo
            //
            Graphics grSelf = evtPEArgs.Graphics;

            //
            // Find out the ideal size of the photo preserving the aspect ratio
            //
            Size szIdeal = AttachmentUtilities.ComputeIdealImageSizePreseveAspectRatio(
                               this.Photo
                             , this.ClientRectangle.Width
                             , this.ClientRectangle.Height);

            //
            // Find out the location of the photo so that it is centered
            //
            Point pntCentered = MDUtilities.GetCenteredLocation(szIdeal, this.ClientRectangle.Size);

            //
            // Draw the photo
            //
            grSelf.DrawImage(this.Photo, pntCentered.X, pntCentered.Y, szIdeal.Width, szIdeal.Height);
        }

        #endregion

        #region Initialisation code

        /// <summary>
        /// Initialises the keyboard shortcut keys.
        /// </summary>
        private void InitialiseShortcutKeys()
        {
            //
            // Ready to construct the keyboard shortcut keys
            //
            Keys[] arrShortcutKeys = new[]{Keys.Home,
                                           Keys.Left,
                                           Keys.Right,
                                           Keys.End,
                                           Keys.Space,
                                           Keys.Escape};
            // Must stay the same length and order as arrShortcutKeys; each key maps to the action
            // at the same index.
            string[] arrActionNames = new[]{"MovePhotoFirst",
                                            "MovePhotoPrevious",
                                            "MovePhotoNext",
                                            "MovePhotoLast",
                                            "PlayPause",
                                            "Stop"};

            //
            // Append the keyboard shortcut keys to the dictionary
            //
            for (int i = 0; i < arrShortcutKeys.Length; i++)
            {
                // Dictionary.Add throws on a duplicate key, so each key may appear only once in
                // the array above.
                this.dicShortcutKeysToActions.Add(arrShortcutKeys[i], arrActionNames[i]);
            }
        }

        /// <summary>
        /// Initialises the floating toolbar.
        /// </summary>
        private void InitialiseFloatingToolbar()
        {
            Control[] arrControlsWithMouseEvents = new Control[]{ this.pnlSlideShowControls
                                                                , this.lblDelay
                                                                , this.lblSeconds};

            //
            // Attach the mouse events for moving the floating toolbar
            //
            foreach (Control ctrToolbar in arrControlsWithMouseEvents)
            {
                ctrToolbar.MouseMove += new MouseEventHandler(this.FloatingToolbarEventHandlerMouseMove);
                ctrToolbar.MouseDown += new MouseEventHandler(this.FloatingToolbarEventHandlerMouseDown);
            }
        }

        /// <summary>
        /// Initialises the context menu strip.
        /// </summary>
        private void InitialiseContextMenuStrip()
        {
            //
            // Ready to copy the items from the BindingNavigator
            //
            ToolStripItem[] arrToolStripItemsToCopy = new ToolStripItem[]{ this.btnMovePhotoFirst
                                                                         , this.btnMovePhotoPrevious
                                                                         , this.btnMovePhotoNext
                                                                         , this.btnMovePhotoLast
                                                                         , this.tssSeparator03
                                                                         , this.btnPlay
                                                                         , this.btnPause
                                                                         , this.btnStop};
            // Runs index for index with arrToolStripItemsToCopy; the default(Keys) entry lines up
            // with the separator and is never read, because separators take the other branch.
            Keys[] arrShortcutKeys = new Keys[]{Keys.Home
                                              , Keys.Left
                                              , Keys.Right
                                              , Keys.End
                                              , default(Keys)
                                              , Keys.Space
                                              , Keys.Space
                                              , Keys.Escape};

            //
            // Clear the ContextMenuStrip
            //
            this.cmsContextMenuStrip.Items.Clear();

            //
            // Perform the copying
            //
            for (int i = 0; i < arrToolStripItemsToCopy.Length; i++)
            {
                //
                // Obtain a reference to the currently considered ToolStripItem
                //
                ToolStripItem tsiToCopy = arrToolStripItemsToCopy[i];

                //
                // Depending on the type
                //
                if (tsiToCopy is ToolStripButton)
                {
                    //
                    // Ready to perform the copy
                    //
                    ToolStripMenuItem tsmiCopy = new ToolStripMenuItem();

                    //
                    // Set up the event handler - attach when necessary
                    //
                    if (!tsiToCopy.Name.Contains("Move"))
                    {
                        // Only Play, Pause and Stop get this handler on the toolbar button itself;
                        // the Move buttons are already wired as the BindingNavigator's
                        // MoveFirst/Previous/Next/Last items, so a second handler would move the
                        // position twice per click.
                        tsiToCopy.Click += new EventHandler(this.ToolStripItemClickEventHandler);
                    }
                    // The menu copies have no BindingNavigator behind them, so every copy,
                    // including the Move items, acts only through its Tag.
                    tsmiCopy.Click += new EventHandler(this.ToolStripItemClickEventHandler);

                    //
                    // Set up the action name in the Tag of the ToolStripItem to be copied
                    //
                    tsiToCopy.Tag = tsiToCopy.Name.Remove(0, 3);

                    //
                    // Set up the action name in the Tag of the copy
                    //
                    tsmiCopy.Tag = tsiToCopy.Tag;

                    //
                    // Perform the copying
                    //
                    tsmiCopy.Name = tsiToCopy.Name;
                    // Name is kept equal to the button's name so EnablePlayPauseButtons can find
                    // the menu copy by looking up the button's Name in Items.
                    tsmiCopy.Image = tsiToCopy.Image;
                    tsmiCopy.Text = tsiToCopy.Text;
                    tsmiCopy.ToolTipText = tsiToCopy.ToolTipText;
                    tsmiCopy.ShowShortcutKeys = false;
                    try
                    {
                        // ShortcutKeys rejects some values by throwing; any such value is dropped
                        // silently and the item keeps no shortcut. Real key handling goes through
                        // ProcessCmdKey, and ShowShortcutKeys is false, so this is display
                        // metadata only.
                        tsmiCopy.ShortcutKeys = arrShortcutKeys[i];
                    }
                    catch
                    {
                    }

                    //
                    // Add the copy to the ContextMenuStrip
                    //
                    this.cmsContextMenuStrip.Items.Add(tsmiCopy);
                }
                else if (tsiToCopy is ToolStripSeparator)
                {
                    //
                    // Copy the ToolStripSeparator
                    //
                    this.cmsContextMenuStrip.Items.Add(new ToolStripSeparator());
                }
            }
        }

        /// <summary>
        /// Initialises the binding navigator.
        /// </summary>
        /// <param name="srcBindingAttachments">
        /// The source of the binding attachments.
        /// </param>
        private void InitialiseBindingNavigator(BindingSource srcBindingAttachments)
        {
            //
            // Attach the BindingSource (if necessary)
            //
            if (srcBindingAttachments != null)
            {
                // When srcBindingAttachments is null, navBinding.BindingSource stays unset, and
                // ShowPhotoRecord, the timer tick and FormClosing all dereference it.
                this.navBinding.BindingSource = srcBindingAttachments;
                this.navBinding.BindingSource.PositionChanged += new EventHandler(this.BindingSource_PositionChanged);
            }
        }

        #endregion

        #region Core methods (i.e., not event handler nor override)

        /// <summary>
        /// Shows the photo record.
        /// </summary>
        private void ShowPhotoRecord()
        {
            //
            // Obtain a reference to the DataRowView
            //
            DataRowView dtvPhotoRecord = this.navBinding.BindingSource[this.navBinding.BindingSource.Position]
                                             as DataRowView;

            //
            // Obtain filename to the photo (relative)
            //
            string strFilenamePhoto = dtvPhotoRecord.Row["filename"].ToString();

            //
            // Obtain filename to the photo (absolute)
            //
            string strPathFilenamePhoto = AttachmentUtilities.GetPathAttachmentFile(this.strPathAttachments
                                                                                  , this.strAssetCategoryName
                                                                                  , this.strAssetID
                                                                                  , strFilenamePhoto);

            //
            // Perform checks
            //
            if (File.Exists(strPathFilenamePhoto))
            {
                //
                // Dispose the previous photo if it is not null
                //
                AttachmentUtilities.ImageCleanup(ref this.imgPhoto);

                //
                // Show the photo
                //
                this.Photo = AttachmentUtilities.GetImageThumbnail(strPathFilenamePhoto, AttachmentUtilities.CONST_DEFAULT_THUMBNAIL_WIDTH, AttachmentUtilities.CONST_DEFAULT_THUMBNAIL_HEIGHT);
            }
            else
            {
                // A null photo shows the centred placeholder, and OnPaint then draws nothing.
                this.Photo = null;
            }
        }

        /// <summary>
        /// Performs the appropriate action based on the currently pressed tool strip item.
        /// </summary>
        /// <param name="objSender">
        /// The source of the event.
        /// </param>
        /// <param name="evtArgs">
        /// An EventArgs that contains the event data.
        /// </param>
        private void ToolStripItemClickEventHandler(object objSender, EventArgs evtArgs)
        {
            //
            // Obtain a reference to the ToolStripItem being pressed/clicked
            //
            ToolStripItem tsiEventSender = objSender as ToolStripItem;

            //
            // Perform some checks
            //
            if (tsiEventSender == null)
            {
                return;
            }

            //
            // Perform the respective action
            //
            this.PerformAction(tsiEventSender.Tag as string);
        }

        /// <summary>
        /// Performs the respective action known by the given name.
        /// </summary>
        /// <param name="strActionName">
        /// The name of the action.
        /// </param>
        private void PerformAction(string strActionName)
        {
            //
            // Ready to perform
            //
            switch (strActionName)
            {
                case "MovePhotoFirst":
                    // Every Move action is gated on its navigator button's Enabled state, which
                    // the BindingNavigator keeps up to date, so keyboard and menu moves cannot go
                    // past either end of the list.
                    if (this.btnMovePhotoFirst.Enabled)
                    {
                        this.navBinding.BindingSource.Position = 0;
                    }
                    break;

                case "MovePhotoPrevious":
                    if (this.btnMovePhotoPrevious.Enabled)
                    {
                        this.navBinding.BindingSource.Position--;
                    }
                    break;

                case "MovePhotoNext":
                    if (this.btnMovePhotoNext.Enabled)
                    {
                        this.navBinding.BindingSource.Position++;
                    }
                    break;

                case "MovePhotoLast":
                    if (this.btnMovePhotoLast.Enabled)
                    {
                        // On an empty list Count - 1 is -1; the Enabled check above is what guards
                        // this line.
                        this.navBinding.BindingSource.Position = this.navBinding.BindingSource.Count - 1;
                    }
                    break;

                // "Play" and "Pause" come from the button tags and "PlayPause" from the Space key;
                // all three toggle, so a Play click works the same as Space.
                case "Play":
                case "Pause":
                case "PlayPause":
                    this.PlayPause();
                    break;

                case "Stop":
                    // Setting DialogResult on a form shown modally closes it, and that close
                    // raises FormClosing.
                    this.DialogResult = DialogResult.Cancel;
                    break;
            }
        }

        /// <summary>
        /// Performs the play/pause action.
        /// </summary>
        private void PlayPause()
        {
            //
            // Perform the play/pause action
            //
            this.EnablePlayPauseButtons(this.btnPlay.Enabled);
            // Runs after EnablePlayPauseButtons, so btnPause.Enabled already holds the new mode:
            // the timer runs exactly when Pause is the available action, that is, while playing.
            this.tmrSlideShow.Enabled = this.btnPause.Enabled;

            //
            // Show the correct icon based on the play/pause action
            //
            this.lblIconsPlayPause.Appearance.ImageIndex = this.tmrSlideShow.Enabled ? this.btnPlay.ImageIndex
                                                                                   : this.btnPause.ImageIndex;
            this.lblIconsPlayPause.Visible = true;
            // Starts the overlay's hide timer; its Tick event hides the icon after the 5000 ms
            // interval set in InitializeComponent.
            this.tmrIconsPlayPause.Enabled = true;
        }

        /// <summary>
        /// Enables the play/pause buttons accordingly based on the given state.
        /// </summary>
        /// <param name="blnIsModePlay">
        /// True to indicate that "Mode = Play", False otherwise.
        /// </param>
        private void EnablePlayPauseButtons(bool blnIsModePlay)
        {
            this.btnPlay.Enabled = !blnIsModePlay;
            this.btnPause.Enabled = blnIsModePlay;

            ((ToolStripMenuItem)this.cmsContextMenuStrip.Items[this.btnPlay.Name]).Enabled = !blnIsModePlay;
            ((ToolStripMenuItem)this.cmsContextMenuStrip.Items[this.btnPause.Name]).Enabled = blnIsModePlay;
        }

        /// <summary>
        /// Relocates the Photo Viewer Slide Show Controls (PVRSSC) accordingly with some 'snap-to-edge' effect.
        /// </summary>
        /// <param name="intPositionX">
        /// The current horizontal position of the mouse cursor.
        /// </param>
        /// <param name="intPositionY">
        /// The current vertical position of the mouse cursor.
        /// </param>
        private void RelocatePVRSSC(int intPositionX, int intPositionY)
        {
            //
            // Ready to compute the maximum horizontal and vertical value
            //
            int intMaxPositionX = 0, intMaxPositionY = 0;

            //
            // Perform some initialisation
            //
            intMaxPositionX = this.ClientSize.Width - this.pnlSlideShowControls.Size.Width;
            // A negative maximum, when the client is smaller than the panel, is overridden by the
            // clamp to 0 below, so the top-left corner wins.
            intMaxPositionY = this.ClientSize.Height - this.pnlSlideShowControls.Size.Height;

            //
            // Ready to check the horizontal value
            //
            if (intPositionX > intMaxPositionX)
            {
                //
                // Assign the maximum horizontal value
                //
                intPositionX = intMaxPositionX;
            }
            if (intPositionX < 0)
            {
                //
                // Assign the minimum horizontal value
                //
                intPositionX = 0;
            }

            //
            // Ready to chech the vertical value
            //
            if (intPositionY > intMaxPositionY)
            {
                //
                // Assign the maximum vertical value
                //
                intPositionY = intMaxPositionY;
            }
            if (intPositionY < 0)
            {
                //
                // Assign the minimum vertical value
                //
                intPositionY = 0;
            }

            //
            // Assign the panel location to the computed horizontal and vertical position
            //
            this.pnlSlideShowControls.Location = new Point(intPositionX, intPositionY);
        }

        #endregion

        #region Overriden methods

        /// <summary>
        /// Overriden - ProcessCmdKey.
        /// </summary>
        /// <param name="msgMessage">
        /// A Message, passed by reference, that represents the Win32 message to process.
        /// </param>
        /// <param name="keyData">
        /// One of the Keys values that represents the key to process.
        /// </param>
        /// <returns>
        /// True if the keystroke was processed and consumed by the control; otherwise, False to allow further
        /// processing.
        /// </returns>
        protected override bool ProcessCmdKey(ref Message msgMessage, Keys keyData)
        {
            //
            // Perform some checks
            //
            string strActionName = string.Empty;
            // TryGetValue leaves strActionName null for an unmapped key, and the check below then
            // hands the key to the base class.
            this.dicShortcutKeysToActions.TryGetValue(keyData, out strActionName);
            if (string.IsNullOrEmpty(strActionName))
            {
                //
                // Default to the base ProcessCmdKey
                //
                return base.ProcessCmdKey(ref msgMessage, keyData);
            }

            //
            // Perform the respective action
            //
            this.PerformAction(strActionName);

            //
            // Indicate that the key is consumed
            //
            return true;
        }

        #endregion

        #region Event handlers for floating toolbar

        /// <summary>
        /// Performed when a MOUSE button is pressed while the floating toolbar has the focus.
        /// </summary>
        /// <param name="objSender">
        /// The source of the event.
        /// </param>
        /// <param name="evtMEArgs">
        /// A MouseEventArgs that contains the event data.
        /// </param>
        private void FloatingToolbarEventHandlerMouseDown(object objSender, MouseEventArgs evtMEArgs)
        {
            //
            // Save the position expressed in Screen coordinates
            //
            this.pntMovePosition = (objSender as System.Windows.Forms.Control).PointToScreen(evtMEArgs.Location);
        }

        /// <summary>
        /// Performed when the MOUSE pointer is moved over the floating toolbar.
        /// </summary>
        /// <param name="objSender">
        /// The source of the event.
        /// </param>
        /// <param name="evtMEArgs">
        /// A MouseEventArgs that contains the event data.
        /// </param>
        private void FloatingToolbarEventHandlerMouseMove(object objSender, MouseEventArgs evtMEArgs)
        {
            //
            // Perform some checks
            //
            if (evtMEArgs.Button == MouseButtons.None)
            {
                // Plain hover over the toolbar does nothing; only a drag with a button held moves
                // it.
                return;
            }

            //
            // Obtain a reference to the updated MOUSE position expressed in the Screen coordinates
            //
            Point pntCurrentPosition = (objSender as System.Windows.Forms.Control).PointToScreen(evtMEArgs.Location);

            //
            // Reposition the panel, maintaining the current relative position with respect to the current mouse
            // cursor position
            //
            this.pnlSlideShowControls.Left += pntCurrentPosition.X - this.pntMovePosition.X;
            // The offset is the cursor's movement since the last event, in screen coordinates, so
            // it stays correct even though the sender is a child label. The position is not
            // clamped here, so the panel can be dragged off the edges.
            this.pnlSlideShowControls.Top += pntCurrentPosition.Y - this.pntMovePosition.Y;

            //
            // Update the position/reference for movement
            //
            this.pntMovePosition = pntCurrentPosition;
        }

        #endregion

        #region Boy Scout Rule

        /// <summary>
        /// Performs anything necessary after the form is updated.
        /// </summary>
        /// <remarks>
        /// This method is currently intended for the icons Play/Pause because whenever the form is resized, the
        /// icons Play/Pause are always and should always appear at the top-right hand corner of the form.
        /// </remarks>
        private void AdjustPositionLabelIconPlayPause()
        {
            //
            // Make the icons Play/Pause always appear at the top-right hand corner
            //
            this.lblIconsPlayPause.Left = this.ClientSize.Width - (this.lblIconsPlayPause.Width +
                                                                   this.lblIconsPlayPause.Top);
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// Performed when the position is changed.
        /// </summary>
        /// <param name="objSender">
        /// The source of the event.
        /// </param>
        /// <param name="evtArgs">
        /// An EventArgs that contains the event data.
        /// </param>
        private void BindingSource_PositionChanged(object objSender, EventArgs evtArgs)
        {
            this.ShowPhotoRecord();
        }

        /// <summary>
        /// Performed when the Tick event is raised on the Icons Play Pause timer.
        /// </summary>
        /// <param name="objSender">
        /// The source of the event.
        /// </param>
        /// <param name="evtArgs">
        /// An EventArgs that contains the event data.
        /// </param>
        private void tmrIconsPlayPause_Tick(object objSender, EventArgs evtArgs)
        {
            //
            // Stop the timer
            //
            this.tmrIconsPlayPause.Enabled = false;

            //
            // Hide the label containing the the icons play/pause
            //
            this.lblIconsPlayPause.Visible = false;
        }

        /// <summary>
        /// Performed when the Tick event is raised on the timer slide show.
        /// </summary>
        /// <param name="objSender">
        /// The source of the event.
        /// </param>
        /// <param name="evtArgs">
        /// An EventArgs that contains the event data.
        /// </param>
        private void tmrSlideShow_Tick(object objSender, EventArgs evtArgs)
        {
            //
            // Move to the next photo, or if not able to, move to the first photo
            //
            if (this.btnMovePhotoNext.Enabled)
            {
                // Wraps round to the first photo once Next is disabled at the end, so the slide
                // show loops without end.
                this.navBinding.BindingSource.Position++;
            }
            else
            {
                this.navBinding.BindingSource.Position = 0;
            }
        }

        /// <summary>
        /// Performed when the value of the SpinEdit control has changed.
        /// </summary>
        /// <param name="objSender">
        /// The source of the event.
        /// </param>
        /// <param name="evtArgs">
        /// An EventArgs that contains the event data.
        /// </param>
        private void nudDelay_ValueChanged(object objSender, EventArgs evtArgs)
        {
            //
            // Update the slide show delay
            //
            this.tmrSlideShow.Interval = Decimal.ToInt32(this.nudDelay.Value) * CONST_INT_NUM_MILLISECS_IN_ONE_SEC;
        }

        /// <summary>
        /// Performed when the context menu strip is about to be opened.
        /// </summary>
        /// <param name="objSender">
        /// The source of the event.
        /// </param>
        /// <param name="evtCEArgs">
        /// A CancelEventArgs that contains the event data.
        /// </param>
        private void cmsContextMenuStrip_Opening(object objSender, CancelEventArgs evtCEArgs)
        {
            //
            // Perform checks
            //
            if (evtCEArgs.Cancel)
            {
                return;
            }
            // The floating toolbar is hidden whenever the context menu opens, so the two never
            // overlap.
            this.pnlSlideShowControls.Visible = false;
        }

        /// <summary>
        /// Performed when the form is loaded.
        /// </summary>
        /// <param name="objSender">
        /// The source of the event.
        /// </param>
        /// <param name="evtArgs">
        /// An EventArgs that contains the event data.
        /// </param>
        private void PhotoViewerSlideShow_Load(object objSender, EventArgs evtArgs)
        {
            //
            // Perform any additional initialisation
            //
            this.AdjustPositionLabelIconPlayPause();
            // Loads the current record before playback starts. The PositionChanged handler fires
            // only on a change, so the first photo would not appear otherwise.
            this.ShowPhotoRecord();
            // Both buttons start out enabled, so this first toggle turns Play off, turns Pause on
            // and starts the timer. The slide show therefore opens in playing mode.
            this.PlayPause();

            //
            // Set up the events that form will respond to
            //
            this.MouseClick += new MouseEventHandler(this.PhotoViewerSlideShow_MouseClick);
            // These handlers are attached only after the first photo and the play state are set up
            // during Load.
            this.FormClosing += new FormClosingEventHandler(this.PhotoViewerSlideShow_FormClosing);
            this.ClientSizeChanged += new EventHandler(this.PhotoViewerSlideShow_ClientSizeChanged);
        }

        /// <summary>
        /// Performed when a MOUSE button is clicked while the form has the focus.
        /// </summary>
        /// <param name="objSender">
        /// The source of the event.
        /// </param>
        /// <param name="evtMEArgs">
        /// A MouseEventArgs that contains the event data.
        /// </param>
        private void PhotoViewerSlideShow_MouseClick(object objSender, MouseEventArgs evtMEArgs)
        {
            //
            // Perform checks
            //
            if (evtMEArgs.Button == MouseButtons.Left && evtMEArgs.Clicks == 1)
            {
                if (!this.pnlSlideShowControls.Visible)
                {
                    // The toolbar is placed at the click point, clamped so it stays inside the
                    // client area, and only when it is about to appear; hiding it leaves its
                    // location unchanged.
                    this.RelocatePVRSSC(evtMEArgs.X, evtMEArgs.Y);
                }
                this.pnlSlideShowControls.Visible = !this.pnlSlideShowControls.Visible;
            }
        }

        /// <summary>
        /// Performed when the form is closing.
        /// </summary>
        /// <param name="objSender">
        /// The source of the event.
        /// </param>
        /// <param name="evtFCEArgs">
        /// A FormClosingEventArgs that contains the event data.
        /// </param>
        private void PhotoViewerSlideShow_FormClosing(object objSender, FormClosingEventArgs evtFCEArgs)
        {
            //
            // Detach the event handlers
            //
            this.navBinding.BindingSource.PositionChanged -= this.BindingSource_PositionChanged;

            //
            // Dispose of the photo
            //
            AttachmentUtilities.ImageCleanup(ref this.imgPhoto);
        }

        /// <summary>
        /// Performed when the client size changes.
        /// </summary>
        /// <param name="objSender">
        /// The source of the event.
        /// </param>
        /// <param name="evtArgs">
        /// An EventArgs that contains the event data.
        /// </param>
        private void PhotoViewerSlideShow_ClientSizeChanged(object objSender, EventArgs evtArgs)
        {
            //
            // Update the PhotoPreviewUnavailable if necessary
            //
            if (this.ppuPhotoPreviewUnavailable.Visible)
            {
                // Only re-centred while visible; the Photo setter centres it again whenever it is
                // next shown.
                MDUtilities.SetCenteredLocation(this.ppuPhotoPreviewUnavailable, this.ClientSize);
            }

            //
            // Update the position of the label containing the icons play/pause
            //
            this.AdjustPositionLabelIconPlayPause();
        }

        #endregion

        #region Disposal code
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        /// A value indicating whether disposing is in progress.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // The images in imgPhoto are not in components; FormClosing disposes them.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Form designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources
                = new System.ComponentModel.ComponentResourceManager(typeof(PhotoViewerSlideShow));
            this.tmrSlideShow = new System.Windows.Forms.Timer(this.components);
            this.navBinding = new System.Windows.Forms.BindingNavigator(this.components);
            this.tslCountPhotos = new System.Windows.Forms.ToolStripLabel();
            this.btnMovePhotoFirst = new System.Windows.Forms.ToolStripButton();
            this.btnMovePhotoPrevious = new System.Windows.Forms.ToolStripButton();
            this.tssSeparator01 = new System.Windows.Forms.ToolStripSeparator();
            this.txtPhotoPosition = new System.Windows.Forms.ToolStripTextBox();
            this.tssSeparator02 = new System.Windows.Forms.ToolStripSeparator();
            this.btnMovePhotoNext = new System.Windows.Forms.ToolStripButton();
            this.btnMovePhotoLast = new System.Windows.Forms.ToolStripButton();
            this.tssSeparator03 = new System.Windows.Forms.ToolStripSeparator();
            this.btnPlay = new System.Windows.Forms.ToolStripButton();
            this.btnPause = new System.Windows.Forms.ToolStripButton();
            this.btnStop = new System.Windows.Forms.ToolStripButton();
            this.tssSeparator04 = new System.Windows.Forms.ToolStripSeparator();
            this.pnlSlideShowControls = new System.Windows.Forms.Panel();
            this.nudDelay = new DevExpress.XtraEditors.SpinEdit();
            this.lblDelay = new DevExpress.XtraEditors.LabelControl();
            this.lblSeconds = new DevExpress.XtraEditors.LabelControl();
            this.cmsContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.iltIconsPlayPause = new System.Windows.Forms.ImageList(this.components);
            this.lblIconsPlayPause = new DevExpress.XtraEditors.LabelControl();
            this.tmrIconsPlayPause = new System.Windows.Forms.Timer(this.components);
            this.ppuPhotoPreviewUnavailable = new MyData.Components.Attachments.PhotoPreviewUnavailable();
            ((System.ComponentModel.ISupportInitialize)(this.navBinding)).BeginInit();
            this.navBinding.SuspendLayout();
            this.pnlSlideShowControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDelay.Properties)).BeginInit();
            this.SuspendLayout();
            //
            // tmrSlideShow
            //
            this.tmrSlideShow.Interval = 3000;
            this.tmrSlideShow.Tick += new System.EventHandler(this.tmrSlideShow_Tick);
            //
            // navBinding
            //
            this.navBinding.AddNewItem = null;
            this.navBinding.BackColor = System.Drawing.Color.LightSteelBlue;
            this.navBinding.CountItem = this.tslCountPhotos;
            this.navBinding.DeleteItem = null;
            this.navBinding.Dock = System.Windows.Forms.DockStyle.None;
            this.navBinding.Font = new System.Drawing.Font("Verdana"
                                                         , 11F
                                                         , System.Drawing.FontStyle.Regular
                                                         , System.Drawing.GraphicsUnit.World);
            this.navBinding.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.navBinding.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnMovePhotoFirst,
            this.btnMovePhotoPrevious,
            this.tssSeparator01,
            this.txtPhotoPosition,
            this.tslCountPhotos,
            this.tssSeparator02,
            this.btnMovePhotoNext,
            this.btnMovePhotoLast,
            this.tssSeparator03,
            this.btnPlay,
            this.btnPause,
            this.btnStop,
            this.tssSeparator04});
            this.navBinding.Location = new System.Drawing.Point(0, 0);
            this.navBinding.MoveFirstItem = this.btnMovePhotoFirst;
            this.navBinding.MoveLastItem = this.btnMovePhotoLast;
            this.navBinding.MoveNextItem = this.btnMovePhotoNext;
            this.navBinding.MovePreviousItem = this.btnMovePhotoPrevious;
            this.navBinding.Name = "navBinding";
            this.navBinding.Padding = new System.Windows.Forms.Padding(0);
            this.navBinding.PositionItem = this.txtPhotoPosition;
            this.navBinding.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.navBinding.Size = new System.Drawing.Size(282, 25);
            this.navBinding.TabIndex = 3;
            this.navBinding.Text = "Photo Viewer Toolbar";
            //
            // tslCountPhotos
            //
            this.tslCountPhotos.Name = "tslCountPhotos";
            this.tslCountPhotos.Size = new System.Drawing.Size(43, 22);
            this.tslCountPhotos.Text = "of {0}";
            this.tslCountPhotos.ToolTipText = "Total number of photo records for the currently selected asset";
            //
            // btnMovePhotoFirst
            //
            this.btnMovePhotoFirst.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnMovePhotoFirst.Image = ((System.Drawing.Image)(resources.GetObject("btnMovePhotoFirst.Image")));
            this.btnMovePhotoFirst.Name = "btnMovePhotoFirst";
            this.btnMovePhotoFirst.RightToLeftAutoMirrorImage = true;
            this.btnMovePhotoFirst.Size = new System.Drawing.Size(23, 22);
            this.btnMovePhotoFirst.Text = "First Photo Record";
            this.btnMovePhotoFirst.ToolTipText = "Move to the first photo record [Home]";
            //
            // btnMovePhotoPrevious
            //
            this.btnMovePhotoPrevious.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnMovePhotoPrevious.Image
                = ((System.Drawing.Image)(resources.GetObject("btnMovePhotoPrevious.Image")));
            this.btnMovePhotoPrevious.Name = "btnMovePhotoPrevious";
            this.btnMovePhotoPrevious.RightToLeftAutoMirrorImage = true;
            this.btnMovePhotoPrevious.Size = new System.Drawing.Size(23, 22);
            this.btnMovePhotoPrevious.Text = "Previous Photo Record";
            this.btnMovePhotoPrevious.ToolTipText = "Move to the previous photo record [Left Arrow]";
            //
            // tssSeparator01
            //
            this.tssSeparator01.Name = "tssSeparator01";
            this.tssSeparator01.Size = new System.Drawing.Size(6, 25);
            //
            // txtPhotoPosition
            //
            this.txtPhotoPosition.AccessibleName = "Position";
            this.txtPhotoPosition.AutoSize = false;
            this.txtPhotoPosition.Name = "txtPhotoPosition";
            this.txtPhotoPosition.ReadOnly = true;
            this.txtPhotoPosition.Size = new System.Drawing.Size(50, 21);
            this.txtPhotoPosition.Text = "0";
            this.txtPhotoPosition.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtPhotoPosition.ToolTipText = "Current photo record position/number";
            //
            // tssSeparator02
            //
            this.tssSeparator02.Name = "tssSeparator02";
            this.tssSeparator02.Size = new System.Drawing.Size(6, 25);
            //
            // btnMovePhotoNext
            //
            this.btnMovePhotoNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnMovePhotoNext.Image = ((System.Drawing.Image)(resources.GetObject("btnMovePhotoNext.Image")));
            this.btnMovePhotoNext.Name = "btnMovePhotoNext";
            this.btnMovePhotoNext.RightToLeftAutoMirrorImage = true;
            this.btnMovePhotoNext.Size = new System.Drawing.Size(23, 22);
            this.btnMovePhotoNext.Text = "Next Photo Record";
            this.btnMovePhotoNext.ToolTipText = "Move to the next photo record [Right Arrow]";
            //
            // btnMovePhotoLast
            //
            this.btnMovePhotoLast.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnMovePhotoLast.Image = ((System.Drawing.Image)(resources.GetObject("btnMovePhotoLast.Image")));
            this.btnMovePhotoLast.Name = "btnMovePhotoLast";
            this.btnMovePhotoLast.RightToLeftAutoMirrorImage = true;
            this.btnMovePhotoLast.Size = new System.Drawing.Size(23, 22);
            this.btnMovePhotoLast.Text = "Last Photo Record";
            this.btnMovePhotoLast.ToolTipText = "Move to the last photo record [End]";
            //
            // tssSeparator03
            //
            this.tssSeparator03.Name = "tssSeparator03";
            this.tssSeparator03.Size = new System.Drawing.Size(6, 25);
            //
            // btnPlay
            //
            this.btnPlay.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnPlay.Image = ((System.Drawing.Image)(resources.GetObject("btnPlay.Image")));
            this.btnPlay.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnPlay.Name = "btnPlay";
            this.btnPlay.Size = new System.Drawing.Size(23, 22);
            this.btnPlay.Text = "Play";
            this.btnPlay.ToolTipText = "Resume/Start photo slide show [Space]";
            //
            // btnPause
            //
            this.btnPause.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnPause.Image = ((System.Drawing.Image)(resources.GetObject("btnPause.Image")));
            this.btnPause.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnPause.Name = "btnPause";
            this.btnPause.Size = new System.Drawing.Size(23, 22);
            this.btnPause.Text = "Pause";
            this.btnPause.ToolTipText = "Pause photo slide show [Space]";
            //
            // btnStop
            //
            this.btnStop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnStop.Image = ((System.Drawing.Image)(resources.GetObject("btnStop.Image")));
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(23, 22);
            this.btnStop.Text = "Stop";
            this.btnStop.ToolTipText = "Stop photo slide show & exit [Esc]";
            //
            // tssSeparator04
            //
            this.tssSeparator04.Name = "tssSeparator04";
            this.tssSeparator04.Size = new System.Drawing.Size(6, 25);
            //
            // pnlSlideShowControls
            //
            this.pnlSlideShowControls.BackColor = System.Drawing.Color.LightSteelBlue;
            this.pnlSlideShowControls.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSlideShowControls.Controls.Add(this.nudDelay);
            this.pnlSlideShowControls.Controls.Add(this.lblDelay);
            this.pnlSlideShowControls.Controls.Add(this.lblSeconds);
            this.pnlSlideShowControls.Controls.Add(this.navBinding);
            this.pnlSlideShowControls.Location = new System.Drawing.Point(12, 12);
            this.pnlSlideShowControls.Name = "pnlSlideShowControls";
            this.pnlSlideShowControls.Size = new System.Drawing.Size(430, 26);
            this.pnlSlideShowControls.TabIndex = 4;
            this.pnlSlideShowControls.Visible = false;
            //
            // nudDelay
            //
            this.nudDelay.Location = new System.Drawing.Point(324, 1);
            this.nudDelay.Properties.MaxValue = new decimal(new int[] {
            101,
            0,
            0,
            0});
            this.nudDelay.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudDelay.Name = "nudDelay";
            this.nudDelay.Size = new System.Drawing.Size(50, 21);
            this.nudDelay.TabIndex = 4;
            this.nudDelay.Properties.Appearance.TextOptions.HAlignment
                = DevExpress.Utils.HorzAlignment.Center;
            this.nudDelay.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.nudDelay.ValueChanged += new System.EventHandler(this.nudDelay_ValueChanged);
            //
            // lblDelay
            //
            this.lblDelay.AutoSize = true;
            this.lblDelay.Location = new System.Drawing.Point(279, 5);
            this.lblDelay.Name = "lblDelay";
            this.lblDelay.Size = new System.Drawing.Size(45, 13);
            this.lblDelay.TabIndex = 5;
            this.lblDelay.Text = "Delay:";
            //
            // lblSeconds
            //
            this.lblSeconds.AutoSize = true;
            this.lblSeconds.Location = new System.Drawing.Point(375, 5);
            this.lblSeconds.Name = "lblSeconds";
            this.lblSeconds.Size = new System.Drawing.Size(53, 13);
            this.lblSeconds.TabIndex = 6;
            this.lblSeconds.Text = "seconds";
            //
            // cmsContextMenuStrip
            //
            this.cmsContextMenuStrip.Font = new System.Drawing.Font("Verdana"
                                                                  , 11F
                                                                  , System.Drawing.FontStyle.Regular
                                                                  , System.Drawing.GraphicsUnit.World);
            this.cmsContextMenuStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.cmsContextMenuStrip.Name = "cmsContextMenuStrip";
            this.cmsContextMenuStrip.Size = new System.Drawing.Size(61, 4);
            this.cmsContextMenuStrip.Opening
                += new System.ComponentModel.CancelEventHandler(this.cmsContextMenuStrip_Opening);
            //
            // iltIconsPlayPause
            //
            this.iltIconsPlayPause.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("iltIconsPlayPause.ImageStream")));
            this.iltIconsPlayPause.TransparentColor = System.Drawing.Color.Transparent;
            this.iltIconsPlayPause.Images.SetKeyName(0, "Play");
            this.iltIconsPlayPause.Images.SetKeyName(1, "Pause");
            //
            // lblIconsPlayPause
            //
            this.lblIconsPlayPause.BackColor = System.Drawing.Color.Transparent;
            this.lblIconsPlayPause.Appearance.ImageIndex = 0;
            this.lblIconsPlayPause.Appearance.ImageList = this.iltIconsPlayPause;
            this.lblIconsPlayPause.Location = new System.Drawing.Point(910, 10);
            this.lblIconsPlayPause.Name = "lblIconsPlayPause";
            this.lblIconsPlayPause.Size = new System.Drawing.Size(100, 100);
            this.lblIconsPlayPause.TabIndex = 6;
            this.lblIconsPlayPause.Visible = false;
            //
            // tmrIconsPlayPause
            //
            this.tmrIconsPlayPause.Interval = 5000;
            this.tmrIconsPlayPause.Tick += new System.EventHandler(this.tmrIconsPlayPause_Tick);
            //
            // ppuPhotoPreviewUnavailable
            //
            this.ppuPhotoPreviewUnavailable.BackColor = System.Drawing.Color.Transparent;
            this.ppuPhotoPreviewUnavailable.Location = new System.Drawing.Point(425, 234);
            this.ppuPhotoPreviewUnavailable.Name = "ppuPhotoPreviewUnavailable";
            this.ppuPhotoPreviewUnavailable.Size = new System.Drawing.Size(175, 300);
            this.ppuPhotoPreviewUnavailable.TabIndex = 5;
            this.ppuPhotoPreviewUnavailable.Visible = false;
            //
            // PhotoViewerSlideShow
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.ContextMenuStrip = this.cmsContextMenuStrip;
            this.ControlBox = false;
            this.Controls.Add(this.ppuPhotoPreviewUnavailable);
            this.Controls.Add(this.pnlSlideShowControls);
            this.Controls.Add(this.lblIconsPlayPause);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Verdana"
                                              , 11F
                                              , System.Drawing.FontStyle.Regular
                                              , System.Drawing.GraphicsUnit.World);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "PhotoViewerSlideShow";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MyData Photo Viewer - Slide Show";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.PhotoViewerSlideShow_Load);
            ((System.ComponentModel.ISupportInitialize)(this.navBinding)).EndInit();
            this.navBinding.ResumeLayout(false);
            this.navBinding.PerformLayout();
            this.pnlSlideShowControls.ResumeLayout(false);
            this.pnlSlideShowControls.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDelay.Properties)).EndInit();
            this.ResumeLayout(false);
        }
        
        #endregion
    }
}
