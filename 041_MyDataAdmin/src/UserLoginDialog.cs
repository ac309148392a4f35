using System.Windows.Forms;
using MyData.Components.Security;
using MyData.Components.Security.LoginControl;
using MyData.Util;

namespace MyData.Admin
{
    /// <summary>
    /// The admin utility's login window: the components' LoginControl, checked against the access
    /// control manager registered as "MyData.Component.AccessControl". OK once the user is
    /// authenticated (the manager then holds the current user); Cancel closes it.
    /// </summary>
    public class UserLoginDialog : Form
    {
        private readonly LoginControl _loginControl;

        public UserLoginDialog(string title)
        {
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            _loginControl = new LoginControl { Dock = DockStyle.Fill };
            ClientSize = _loginControl.Size;
            _loginControl.LoginButtonClicked += OnLogin;
            _loginControl.CancelButtonClicked += (sender, e) => DialogResult = DialogResult.Cancel;
            Controls.Add(_loginControl);
            Shown += (sender, e) => _loginControl.SetFocusOnceControlLoaded();
        }

        private void OnLogin(string username, string password)
        {
            var manager = (AccessControlManager)AppToolKit.GetInstance().GetComponent("MyData.Component.AccessControl");
            bool valid = manager != null && manager.AuthenticateUser(username, password);
            _loginControl.SetControlState(valid);
            if (valid)
            {
                DialogResult = DialogResult.OK;
            }
        }
    }
}
