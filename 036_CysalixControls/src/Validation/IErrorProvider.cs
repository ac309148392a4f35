/*
 * Exposes the container being validated, its list of focusable controls that are in error, and a
 * way to show the error window over a parent form.
 */
using Cysalix.Controls.Toolkit;
using System.Windows.Forms;

namespace Cysalix.Controls.Validation
{
    public interface IErrorProvider
    {
        ContainerControl ParentContainer { get; }
        FocusableControlDescriptorList ErrorList { get; }
        void ShowErrorWindow(Form parent);
    }
}
