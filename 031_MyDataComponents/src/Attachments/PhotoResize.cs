/*
 * Lets the user keep a photo's original size or pick a target size from a fixed list. Each change
 * is reported through PhotoResizeParametersChanged with the original size and the chosen new size.
 * The host sets SizeOriginal, or IsBulk for several photos, so the label shows the current
 * dimensions, and reads SizeNew, which parses the selected list entry into a Size. Only the Resize
 * To radio button has a handler, and it fires on both check and uncheck. So it alone controls the
 * combo's enabled state and raises the single event for each mode switch.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace MyData.Components.Attachments
{
    sealed partial class PhotoResize : UserControl
    {
        internal event EventHandler<PhotoResizeEventArgs> PhotoResizeParametersChanged;

        /// <summary>
        /// Stays null until the host sets SizeOriginal, and while it is null the label shows "Not
        /// available".
        /// </summary>
        private Size? pntSizeOriginal = null;
        /// <summary>
        /// Reused by SizeNew to hold the last parsed choice, and it stays (-1, -1) until a choice
        /// is parsed.
        /// </summary>
        private Size pntSizeNew = new Size(-1, -1);
        private readonly Regex regExprNewSize;
        private Boolean blnIsBulk;

        internal PhotoResize ()
        {
            InitializeComponent();
            // Matches list entries such as "1024 X 768 pixels": WIDTH captures 1024, the letter
            // run matches X, and HEIGHT captures 768.
            this.regExprNewSize = new Regex(@"(?<WIDTH>\d*)\s[a-zA-Z]+\s(?<HEIGHT>\d*)\s\w*", RegexOptions.Compiled);
        }

        internal void ResetUserControl ()
        {
            this.Enabled = true;
            // Checking Keep Original unchecks Resize To, whose handler then disables and clears
            // the combo and raises the change event.
            this.radResizeNone.Checked = true;
            this.SetOriginalSizeText("Not available");
        }

        public Boolean IsBulk
        {
            get { return this.blnIsBulk; }
            set
            {
                this.blnIsBulk = value;
                if (value == true)
                {
                    this.lblResizeNone.Text = "Multiple Photos Selected";
                }
                else
                {
                	// Leaving bulk mode replaces the "Multiple Photos Selected" text with the
                	// single-photo size from pntSizeOriginal.
                	this.UpdateOriginalSize();
                }
            }
        }

        internal Size SizeOriginal
        {
            get
            {
                // Size is a non-nullable struct, so an unset original size is returned as (-1,
                // -1).
                return (this.pntSizeOriginal == null) ? new Size(-1, -1) : this.pntSizeOriginal.Value;
            }
            set
            {
                this.pntSizeOriginal = value;
                this.UpdateOriginalSize();
            }
        }

        internal Size? SizeNew
        {
            get
            {
                // Null means no resizing, either because Keep Original is checked or because no
                // entry is selected.
                if (this.radResizeNone.Checked == true)
                    return (null);

                if (this.cmbResizeChoice.SelectedItem == null)
                    return (null);

                String strNewSize = this.cmbResizeChoice.SelectedItem as String;
                Match mchNewSize = this.regExprNewSize.Match(strNewSize);
                String strWidth = mchNewSize.Groups["WIDTH"].Value;
                String strHeight = mchNewSize.Groups["HEIGHT"].Value;
                try
                {
                    // If an entry is not shaped like the regex, a group comes back empty and
                    // Int32.Parse throws, which is rethrown as a plain Exception.
                    this.pntSizeNew.Width = Int32.Parse(strWidth);
                    this.pntSizeNew.Height = Int32.Parse(strHeight);
                }
                catch (Exception)
                {
                    throw (new Exception("An inconsistent program state was detected."));
                }
                return (this.pntSizeNew);
            }
        }

        internal void SetOriginalSizeText(String strInfo)
        {
			this.lblResizeNone.Text = strInfo;
        }

        private void UpdateOriginalSize()
        {
            if (this.pntSizeOriginal == null)
                this.lblResizeNone.Text = "Not available";
            else
                this.lblResizeNone.Text = String.Format(this.lblResizeNone.Tag as String,
                                                         this.SizeOriginal.Width,
                                                         this.SizeOriginal.Height);
        }

        private void OnPhotoResizeParametersChanged()
        {
            if (this.PhotoResizeParametersChanged != null)
            {
                PhotoResizeEventArgs evtArgs
                    = new PhotoResizeEventArgs(this.SizeOriginal, this.SizeNew);
                this.PhotoResizeParametersChanged(this, evtArgs);
            }
        }

        private void radResizeChoice_CheckedChanged(Object objSender, EventArgs evtArgs)
        {
            // Unhooked while SelectedIndex and EditValue change so those edits raise no event of
            // their own, and the single raise at the end covers the whole switch.
            this.cmbResizeChoice.SelectedIndexChanged -= this.cmbResizeChoice_SelectedIndexChanged;
            if (this.radResizeChoice.Checked == true)
            {
            	cmbResizeChoice.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
                // Choosing Resize To preselects the first entry, so SizeNew becomes 640 by 480 at
                // once.
                this.cmbResizeChoice.SelectedIndex = 0;
                this.cmbResizeChoice.Properties.NullText = "";
            }
            else
            {
            	cmbResizeChoice.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
                this.cmbResizeChoice.Properties.NullText = "N/A";
                this.cmbResizeChoice.EditValue = null;
            }
            this.cmbResizeChoice.Enabled = this.radResizeChoice.Checked;
            this.cmbResizeChoice.SelectedIndexChanged += this.cmbResizeChoice_SelectedIndexChanged;
            this.OnPhotoResizeParametersChanged();
        }

        private void cmbResizeChoice_SelectedIndexChanged(Object objSender, EventArgs evtArgs)
        {
            this.OnPhotoResizeParametersChanged();
        }
    }
}
