/*
 * Asks twice for a new password for a fixed username, or lets the user choose Windows
 * authentication instead. OK is enabled only when the two entries match and are not empty, or when
 * the checkbox is ticked. Password holds the new text once OK is clicked, and it is empty when
 * Windows authentication was chosen.
 */
using System.Windows.Forms;
using MyData.Components.Control;

namespace MyData.Components.Security
{
    /// <summary>
    /// Summary description for PasswordDialog.
    /// </summary>
    public partial class PasswordDialog : MyDataBaseForm
    {
        /// <summary>
        /// Null until OK is clicked.
        /// </summary>
        private string password;

        public PasswordDialog(string username, bool useWindowsAuthentication)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            textBoxUsername.Text = username;
            checkBoxUseWindowsAuthentication.Checked = useWindowsAuthentication;
            // The "admin" account cannot switch authentication mode; its checkbox keeps the state
            // passed in.
            if (username.Equals("admin"))
            { checkBoxUseWindowsAuthentication.Enabled = false; }

            // Set last, so it also overrides the CheckedChanged handler that ran when the checkbox
            // was ticked above; OK is checked again on the next edit or toggle.
            buttonOK.Enabled = false;
        }

        /// <summary>
        /// The password that is entered by the user
        /// </summary>
        public string Password
        {
            get { return password; }
        }

        private void textBoxNewPassword_TextChanged(object sender, System.EventArgs e)
        {
            UpdateButton();
        }

        private void textBoxConfirmPassword_TextChanged(object sender, System.EventArgs e)
        {
            UpdateButton();
        }

        private void checkBoxUseWindowsAuthentication_CheckedChanged(object sender, System.EventArgs e)
        {
            UpdateButton();
            // UpdateButton runs before the boxes are cleared, but clearing fires both TextChanged
            // handlers, which run it again, so the ticked-box rule still enables OK.
            textBoxNewPassword.Enabled = !checkBoxUseWindowsAuthentication.Checked;
            textBoxConfirmPassword.Enabled = !checkBoxUseWindowsAuthentication.Checked;

            if (checkBoxUseWindowsAuthentication.Checked)
            {
                textBoxNewPassword.Text = string.Empty;
                textBoxConfirmPassword.Text = string.Empty;
            }
        }

        private void UpdateButton()
        {
            buttonOK.Enabled = ((textBoxNewPassword.Text.Length > 0
                && textBoxNewPassword.Text.Equals(textBoxConfirmPassword.Text))
                || checkBoxUseWindowsAuthentication.Checked);
        }

        private void buttonOK_Click(object sender, System.EventArgs e)
        {
            password = textBoxNewPassword.Text;
            this.DialogResult = DialogResult.OK;
        }

        private void buttonCancel_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
