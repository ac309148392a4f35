// Stand-in for DevExpress.XtraEditors.XtraMessageBox: the message box of DevExpress's look, here
// the WinForms MessageBox with the same arguments.
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public static class XtraMessageBox
    {

        /// <summary>
        /// AllowHtmlText is only stored here: no Show overload reads it, so HTML tags in the text
        /// show as plain characters, unlike DevExpress, where True formats them.
        /// </summary>
        public static DefaultBoolean AllowHtmlText { get; set; }

        public static DialogResult Show(string text)
        {
            return MessageBox.Show(text ?? string.Empty);
        }

        public static DialogResult Show(string text, string caption)
        {
            return MessageBox.Show(text ?? string.Empty, caption ?? string.Empty);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
        {
            return MessageBox.Show(text ?? string.Empty, caption ?? string.Empty, buttons);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text ?? string.Empty, caption ?? string.Empty, buttons, icon);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            return MessageBox.Show(text ?? string.Empty, caption ?? string.Empty, buttons, icon, defaultButton);
        }

        public static DialogResult Show(IWin32Window owner, string text)
        {
            return MessageBox.Show(owner, text ?? string.Empty);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption)
        {
            return MessageBox.Show(owner, text ?? string.Empty, caption ?? string.Empty);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons)
        {
            return MessageBox.Show(owner, text ?? string.Empty, caption ?? string.Empty, buttons);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(owner, text ?? string.Empty, caption ?? string.Empty, buttons, icon);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            return MessageBox.Show(owner, text ?? string.Empty, caption ?? string.Empty, buttons, icon, defaultButton);
        }

        /// <summary>
        /// This and the other UserLookAndFeel overloads ignore lookAndFeel and show the standard
        /// Windows dialog, unlike DevExpress, which paints the box in that look and feel's skin.
        /// </summary>
        public static DialogResult Show(UserLookAndFeel lookAndFeel, string text)
        {
            return Show(text);
        }

        public static DialogResult Show(UserLookAndFeel lookAndFeel, string text, string caption)
        {
            return Show(text, caption);
        }

        public static DialogResult Show(UserLookAndFeel lookAndFeel, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return Show(text, caption, buttons, icon);
        }

        public static DialogResult Show(UserLookAndFeel lookAndFeel, IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return Show(owner, text, caption, buttons, icon);
        }
    }
}
