/*
 * Extends the DevExpress DXErrorProvider so that every control it marks as in error keeps one
 * FocusableControlDescriptor in a private list. The SetErrorInfo and RemoveErrorInfo overrides
 * keep that list in step with the base provider's state. They raise ControlErrorChanged only when
 * a control enters or leaves the error state, and ErrorProviderManager relies on that event to
 * update the form-wide list.
 */
namespace Cysalix.Controls.Validation.ErrorManager.ErrorProvider
{
    using System;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Collections.Generic;

    using DevExpress.XtraEditors.DXErrorProvider;

    using Utilities;
    using Toolkit;

    public class ErrorProvider : DXErrorProvider
    {
        private EventHandler<ControlErrorChangedEventArgs> controlErrorChanged;
        private readonly FocusableControlDescriptorList focusableControlDescriptorList
                = new FocusableControlDescriptorList();

        public ErrorProvider()
            : base()
        {
        }

        public ErrorProvider(IContainer container)
            : base(container)
        {
        }

        /// <summary>
        /// The as cast hands the base a null container when the argument is not a ContainerControl.
        /// </summary>
        public ErrorProvider(IDataControlContainer parentControl)
            : base(parentControl as ContainerControl)
        {
        }

        #region Properties

        protected IDataControlContainer DataControlContainer
        {
            // Null when the container control does not implement IDataControlContainer;
            // addInvalidControlDescriptor then falls back to the control's Name.
            get { return this.ContainerControl as IDataControlContainer; }
        }

        #endregion

        #region Events

        public event EventHandler<ControlErrorChangedEventArgs> ControlErrorChanged
        {
            add { this.controlErrorChanged += value; }
            remove { this.controlErrorChanged -= value; }
        }

        #endregion

        #region Methods

        public FocusableControlDescriptor GetInvalidControlDescriptor(Control control)
        {
            // Yields null for a control without an error, which the null checks below rely on.
            return this.focusableControlDescriptorList[control];
        }

        public IEnumerable<FocusableControlDescriptor> GetInvalidControlDescriptors()
        {
            var invalidControls = this.GetControlsWithError();
            return this.getInValidControlDescriptors(invalidControls);
        }

        public IEnumerable<FocusableControlDescriptor> GetInvalidControlDescriptors(ErrorType errorType)
        {
            var invalidControls = this.GetControlsWithError(errorType);
            return this.getInValidControlDescriptors(invalidControls);
        }

        protected override void SetErrorInfo(Control control, string errorText, ErrorType errorType)
        {
            // The base state is updated first. Then an ErrorType of None, or a null or empty text,
            // counts as clearing, so SetErrorInfo(box, "", ErrorType.Critical) removes the
            // descriptor rather than adding one.
            base.SetErrorInfo(control, errorText, errorType);

            if (errorType == ErrorType.None || string.IsNullOrEmpty(errorText))
                this.removeInvalidControlDescriptor(control);
            else this.addInvalidControlDescriptor(control, errorText, errorType);
        }

        protected override void RemoveErrorInfo(Control control)
        {
            base.RemoveErrorInfo(control);
            this.removeInvalidControlDescriptor(control);
        }

        private IEnumerable<FocusableControlDescriptor> getInValidControlDescriptors(IEnumerable<Control> controls)
        {
            IList<FocusableControlDescriptor> focusableControlDescriptors = new List<FocusableControlDescriptor>();
            // Maps each control the base provider reports to its descriptor in the private list,
            // so the returned descriptors are the same objects kept here.
            foreach (Control control in controls)
                focusableControlDescriptors.Add(this.focusableControlDescriptorList[control]);

            return focusableControlDescriptors;
        }

        private void addInvalidControlDescriptor(Control control, string errorText, ErrorType errorType)
        {
            // Don't add again if exist in focusableControlList (be wary of the recursive call), 
            // not simply check errorText into the error provider GetError
            if (this.focusableControlDescriptorList[control] != null)
                return;

            var description = this.DataControlContainer == null ? control.Name : this.DataControlContainer.GetControlLabel(control);
            this.focusableControlDescriptorList.Add(new FocusableControlDescriptor(control, description));

            // Raised only when a new descriptor was added, carrying the text and type of the error
            // that caused it.
            this.controlErrorChanged?.Invoke(this, new ControlErrorChangedEventArgs(control, new ErrorInfo(errorText, errorType)));
        }

        private void removeInvalidControlDescriptor(Control control)
        {
            var focusableControlDescriptor = this.focusableControlDescriptorList[control];
            if (focusableControlDescriptor == null)
                return;

            this.focusableControlDescriptorList.Remove(focusableControlDescriptor);

            // A null ErrorInfo tells listeners the error was cleared; nothing is raised when the
            // control had no descriptor.
            this.controlErrorChanged?.Invoke(this, new ControlErrorChangedEventArgs(control, null));
        }

        #endregion
    }
}
