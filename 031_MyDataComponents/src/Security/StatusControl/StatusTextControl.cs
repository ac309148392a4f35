using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MyData.Components.Properties;

namespace MyData.Components.Security.StatusControl
{
    /// <summary>
    /// Status window of UI control
    /// </summary>
    public partial class StatusTextControl : UserControl
    {
        /// <summary>
        /// Handles selection of a configuration file.
        /// </summary>
        /// <param name="selectedConfigurationPath">The selected configuration path.</param>
        public delegate void SelectedConfigurationFileHandler(string selectedConfigurationPath);

        /// <summary>
        /// Initializes a new instance of the <see cref="StatusTextControl"/> class.
        /// </summary>
        public StatusTextControl()
        {
            // ErrorSummary starts as an empty list, so callers can add to it or clear it without a
            // null check.
            InitializeComponent();
            ErrorSummary = new List<Exception>();
            ErrorSummary.Clear();
            if (this.Parent != null)
            {
               var parent = (Form) this.Parent;
               parent.AcceptButton = btnBack;
            }
        }

        /// <summary>
        /// Returns or sets the status text.
        /// </summary>
        /// <value>The status text.</value>
        public string StatusText
        {
            get { return txtStatus.Text; }
            // Setting StatusText appends a line instead of replacing the text. Setting "A" and
            // then "B" gives "A" + NewLine + "B" + NewLine, and the getter returns all of it. Use
            // ResetStatusContent to start over.
            set { txtStatus.MaskBox.AppendText(string.Format("{0}{1}", value, Environment.NewLine)); }
        }

        /// <summary>
        /// Clears status text control and error summary details.
        /// </summary>
        public void ResetStatusContent()  
        {
            ErrorSummary.Clear();
            // Clears the displayed text and the collected exceptions together, so a later error
            // summary only covers the new run.
            txtStatus.Text = string.Empty;
        }

        /// <summary>
        /// Sets focus once control visible to the user -- to allow keyboard navigation prior to this user control being made visible.
        /// </summary>
        public void SetFocusOnceControlVisible()
        {
            // TabStop is turned on only here, so keyboard focus reaches the status box only after
            // the caller makes the control visible.
            txtStatus.TabStop = true;
            txtStatus.Focus();
        }

        /// <summary>
        /// Gets or sets the selected configuration file path.
        /// </summary>
        /// <value>The selected configuration file path.</value>
        public string SelectedConfigurationFilePath { get; set; }

        /// <summary>
        /// Gets or sets the error summary.
        /// </summary>
        /// <value>The error summary.</value>
        public IList<Exception> ErrorSummary { get; set; }

        /// <summary>
        /// Hides the back button and toggles the visibility of the error button.
        /// </summary>
        /// <param name="isError">if set to <c>true</c> [is error].</param>
        public void TogglebackVisiblityOfBackButton(bool isError)
        {
            // The back button is hidden whether or not isError is set. Only the error button and
            // its spacer depend on the flag.
            layoutControlbtnBackItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            if(isError)
            {
                // The error button and the spacer next to it are always shown or hidden together,
                // which keeps the bottom row's layout consistent.
                layoutControlbtnErrorItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                emptySpaceItemBackButton.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
            else
            {
                layoutControlbtnErrorItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                emptySpaceItemBackButton.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }            
        }

        /// <summary>
        /// Occurs when [back button clicked].
        /// </summary>
        public event SelectedConfigurationFileHandler BackButtonClicked;

        /// <summary>
        /// Occurs when [error summary button clicked].
        /// </summary>
        public event EventHandler ErrorSummaryButtonClicked;

        /// <summary>
        /// Handles the Click event of the btnBack control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnBack_Click(object sender, EventArgs e)
        {
            // No event is raised while no configuration path is selected, so handlers always
            // receive a non-empty path.
            if (string.IsNullOrEmpty(SelectedConfigurationFilePath))
                return;

            if (BackButtonClicked != null)
                BackButtonClicked(SelectedConfigurationFilePath);
        }

        /// <summary>
        /// Handles the Click event of the btnErrorSummary control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnErrorSummary_Click(object sender, EventArgs e)
        {
            // Passes on the button's own sender and event args unchanged.
            if(ErrorSummaryButtonClicked != null)
                ErrorSummaryButtonClicked(sender,e);
        }
    }
}
