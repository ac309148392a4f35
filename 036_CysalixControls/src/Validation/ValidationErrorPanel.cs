/*
 * Shows a clickable error count that tracks an error provider's list of focusable control
 * descriptors. Setting ErrorManager hooks the panel to that provider's ErrorList. After that,
 * every list change rewrites the count text and hides the panel when the list is empty. When
 * errors exist, it also attaches the panel to the form holding the provider's parent container.
 * Clicking the panel or its close button detaches it by clearing ParentContainer, and a click
 * first asks the provider to show its error window over that form.
 */
#region

using System;
using System.ComponentModel;
using System.Windows.Forms;

#endregion

namespace Cysalix.Controls.Validation
{
    /// <summary>
    /// <para>
    /// Represents a panel displaying the total number of errors and a link to show the <see cref="ErrorMessageForm"/>
    /// on click.
    /// </para>
    /// </summary>
    public class ValidationErrorPanel : InfoPanel.InfoPanel
    {
        private Toolkit.FocusableControlDescriptorList innerList;
        private IErrorProvider errorManager;
        private IContainer components;

        /// <summary>
        /// Makes the panel visible each time the base reports a container change.
        /// </summary>
        protected override void OnParentContainerChanged()
        {
            base.OnParentContainerChanged();

            Visible = true;
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);

            // The form is looked up before ParentContainer is cleared on the next line; swapping
            // the two would leave no container to search.
            ErrorManager.ShowErrorWindow(ParentContainer.FindForm());
            ParentContainer = null;
        }

        protected override void closeButton_Click(object sender, EventArgs e)
        {
            base.closeButton_Click(sender, e);
            ParentContainer = null;
        }

        /// <summary>
        /// Hidden from the designer and from serialization because the text is rebuilt from the
        /// error count on every list change.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string InfoText
        {
            get { return base.InfoText; }
            set { base.InfoText = value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool Visible
        {
            get { return base.Visible; }
            set { base.Visible = value; }
        }

        /// <summary>
        /// Hidden from the designer because the container is assigned at run time from the
        /// provider's form whenever errors appear.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new System.Windows.Forms.ContainerControl ParentContainer
        {
            get { return base.ParentContainer; }
            set { base.ParentContainer = value; }
        }

        [Description("The error manager containing errors.")]
        [Category("Property")]
        [DefaultValue(null)]
        public IErrorProvider ErrorManager
        {
            get { return errorManager; }

            // Assigning the same provider again returns early, so its list handlers are not
            // attached a second time.
            set
            {
                if (errorManager == value)
                {
                    return;
                }
                errorManager = value;
                OnErrorManagerChanged();
            }
        }

        protected void OnErrorManagerChanged()
        {
            if (ErrorManager != null)
            {
                setInnerList(ErrorManager.ErrorList);
            }
        }

        /// <summary>
        /// Subscribes both handlers to the provider's own list, so the panel reacts to the same
        /// object the provider adds to and removes from.
        /// </summary>
        private void setInnerList(Toolkit.FocusableControlDescriptorList errors)
        {
            innerList = errors;
            innerList.ListChanged += updateInfoText;
            innerList.ListChanged += updateParentContainer;
            // Refreshes once right away, so a provider that already holds errors is shown without
            // waiting for a change.
            updateInfoText(null, null);
        }

        /// <summary>
        /// With three errors this gives "There are 3 errors. Click here for more information." and
        /// shows the panel; with zero errors the text still updates but the panel is hidden.
        /// </summary>
        private void updateInfoText(object sender, ListChangedEventArgs e)
        {
            InfoText = string.Format("There are {0} errors. Click here for more information.", innerList.Count);
            Visible = innerList.Count > 0;
        }

        private void updateParentContainer(object sender, ListChangedEventArgs e)
        {
            if (ErrorManager == null)
            {
                return;
            }
            if (innerList.Count > 0)
            {
                // Attaches only while errors exist; an empty list leaves ParentContainer as it is.
                ParentContainer = ErrorManager.ParentContainer.FindForm();
            }
        }

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
