/*
 * Carries the control whose error state changed and its new error info; HasError is true only when
 * ErrorInfo is non-null, and ErrorProvider passes null when a control's error is cleared.
 */
namespace Cysalix.Controls.Validation.ErrorManager.ErrorProvider
{
    using System;
    using System.Windows.Forms;

    using DevExpress.XtraEditors.DXErrorProvider;

    public class ControlErrorChangedEventArgs : EventArgs
    {
        private readonly Control control;
        private readonly ErrorInfo errorInfo;

        public ControlErrorChangedEventArgs(Control control, ErrorInfo errorInfo)
        {
            this.control = control;
            this.errorInfo = errorInfo;
        }

        public Control Control
        {
            get { return this.control; }
        }

        public ErrorInfo ErrorInfo
        {
            get { return this.errorInfo; }
        }

        public bool HasError
        {
            get { return this.errorInfo != null; }
        }
    }
}
