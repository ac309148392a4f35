/*
 * Shows the audit dialog over a parent window for an operation type and returns its DialogResult.
 */
using Cysalix.Controls.AuditControl;
using System.Windows.Forms;

namespace MyData.Components.AuditControl
{
    public interface ICysalixAuditPopupViewPresenter
    {
        ICysalixAuditControlPresenter ControlPresenter { get; }
        DialogResult LoadAuditDialog(IWin32Window parentForm, OperationType operationType);
    }
}
