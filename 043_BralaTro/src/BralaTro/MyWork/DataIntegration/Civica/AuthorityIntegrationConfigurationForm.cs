/*
 * Edits the authority integration connection settings held by the shared
 * AuthorityIntegrationManager instance. The constructor loads any stored configuration into the
 * controls; the radio handlers switch between the DSN page and the SQL Server page. Before testing
 * or saving, PreOperation copies every control value back into ConfigurationInfo, so both Test
 * Connection and Save act on what is on screen, not on what was last saved.
 */
using System;
using Cysalix.Integration.Authority;
using MyData.Components.Control;
using MyData.Util;

namespace MyData.MyWork.DataIntegration.Civica
{
    public partial class AuthorityIntegrationConfigurationForm : MyDataBaseForm
    {
        private readonly AuthorityIntegrationManager _integrationManager;

        public AuthorityIntegrationConfigurationForm()
        {
            InitializeComponent();
            // These handlers are attached after InitializeComponent, so the designer defaults
            // (Informix and Windows authentication checked) do not run them during setup.
            sourceSQLServerCheckEdit.CheckedChanged += sourceSQLServerCheckEdit_CheckedChanged;
            sourceInformixCheckEdit.CheckedChanged += sourceInformixCheckEdit_CheckedChanged;
            checkWindowsAuth.CheckedChanged += checkWindowsAuth_CheckedChanged;
            checkSQLAuth.CheckedChanged += checkSQLAuth_CheckedChanged;

            _integrationManager = AuthorityIntegrationManager.GetInstance(MDUtilities.MDPSharedDirPath);

            // With no stored configuration the form keeps the designer defaults: an Informix
            // source, Windows authentication and the road range filter off.
            if (!_integrationManager.IsConfigurationSet)
                return;

            // When the stored source is SQL Server, this fires
            // sourceSQLServerCheckEdit_CheckedChanged, which hides the DSN page and shows the SQL
            // page.
            sourceSQLServerCheckEdit.Checked = _integrationManager.ConfigurationInfo.SourceType == ODBCSourceType.SQLServer;
            
            dsnTextEdit.EditValue = _integrationManager.ConfigurationInfo.DSNName;

            // checkEdit3_CheckedChanged is wired in the designer, so this also sets whether the
            // two range spin edits are enabled.
            checkEdit3.Checked = _integrationManager.ConfigurationInfo.RoadNumberRangeFilterEnabled;
            spinEdit1.EditValue = _integrationManager.ConfigurationInfo.RoadNumberRangeStart;
            spinEdit2.EditValue = _integrationManager.ConfigurationInfo.RoadNumberRangeEnd;

            serverTextEdit.EditValue = _integrationManager.ConfigurationInfo.ServerName;
            dbTextEdit.EditValue = _integrationManager.ConfigurationInfo.DataBaseName;

            // Both radios are cleared and then one is set, so a CheckedChanged handler runs for
            // the chosen one. Those handlers blank the user name and password, which is why the
            // credentials are loaded only after this block.
            checkWindowsAuth.Checked = false;
            checkSQLAuth.Checked = false;

            if (_integrationManager.ConfigurationInfo.WindowsAuth)
            {
                checkWindowsAuth.Checked = true;
            }
            else
            {
                checkSQLAuth.Checked = true;
            }

            sqlUsrNameTextEdit.EditValue = _integrationManager.ConfigurationInfo.SQLUserName;
            pwdTextEdit.EditValue = _integrationManager.ConfigurationInfo.SQLPassword;
            
        }

        private void testConnectionButton_Click(object sender, EventArgs e)
        {
            // Pushes the current control values into ConfigurationInfo, so the test uses unsaved
            // edits.
            PreOperation();
            try
            {
                _integrationManager.TestConnection();
                messageMemoEdit.EditValue = "Connect Successfully.";
            }
            catch (Exception ex)
            {
                // Every exception is caught and shown in the memo, so PostOperation below is
                // always reached and the buttons are enabled again.
                messageMemoEdit.EditValue = "Connection Error: " + ex.Message;
            }
            PostOperation();
        }

        private void saveConfigurationButton_Click(object sender, EventArgs e)
        {
            PreOperation();
            try
            {
                // Saves the values that PreOperation has just copied from the controls.
                _integrationManager.SaveAuthorityConfiguration();
                messageMemoEdit.EditValue = "Save Configuration Successfully.";
            }
            catch (Exception ex)
            {
                messageMemoEdit.EditValue = "Save Configuration Error: " + ex.Message;
            }
            PostOperation();
        }

        private void PreOperation()
        {
            testConnectionButton.Enabled = false;
            saveConfigurationButton.Enabled = false;
            closeButton.Enabled = false;

            Cursor = System.Windows.Forms.Cursors.WaitCursor;

            // The source type comes only from the Informix radio: anything other than Informix
            // checked counts as SQL Server.
            _integrationManager.ConfigurationInfo.SourceType =  sourceInformixCheckEdit.Checked
                ? ODBCSourceType.Informix : ODBCSourceType.SQLServer;
            _integrationManager.ConfigurationInfo.DSNName = dsnTextEdit.Text;
            _integrationManager.ConfigurationInfo.RoadNumberRangeFilterEnabled = checkEdit3.Checked;
            // The spin edits hold decimals, and Convert.ToInt32 rounds them to whole numbers, for
            // example 12.5 becomes 12 (banker's rounding). The "f0" mask normally keeps them whole
            // already.
            _integrationManager.ConfigurationInfo.RoadNumberRangeStart = Convert.ToInt32(spinEdit1.Value);
            _integrationManager.ConfigurationInfo.RoadNumberRangeEnd = Convert.ToInt32(spinEdit2.Value);
            _integrationManager.ConfigurationInfo.ServerName = serverTextEdit.Text;
            _integrationManager.ConfigurationInfo.DataBaseName = dbTextEdit.Text;
            _integrationManager.ConfigurationInfo.WindowsAuth = checkWindowsAuth.Checked;
            _integrationManager.ConfigurationInfo.SQLUserName = sqlUsrNameTextEdit.Text;
            // The password is copied as plain text from the edit box.
            _integrationManager.ConfigurationInfo.SQLPassword = pwdTextEdit.Text;
        }

        private void PostOperation()
        {
            Cursor = System.Windows.Forms.Cursors.Default;
            testConnectionButton.Enabled = true;
            saveConfigurationButton.Enabled = true;
            closeButton.Enabled = true;
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void sourceSQLServerCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            // This runs on both check and uncheck, but only the newly checked radio swaps the
            // pages. The other radio's handler handles its own checked case.
            _integrationManager.ConfigurationInfo.SourceType = sourceSQLServerCheckEdit.Checked ? ODBCSourceType.SQLServer : ODBCSourceType.Informix;

            if (sourceSQLServerCheckEdit.Checked)
            {
                tabPageInformix.PageVisible = false;
                tabPageSQL.PageVisible = true;
                xtraTabControl3.SelectedTabPage = tabPageSQL;

                // Sets both PageVisible and Visible, then refreshes, so that only the page for the
                // chosen source shows.
                tabPageInformix.Visible = false;
                tabPageSQL.Visible = true;
                xtraTabControl3.Refresh();
            }
        }

        private void checkEdit3_CheckedChanged(object sender, EventArgs e)
        {
            // The range bounds can be edited only while the filter is on. The designer starts them
            // disabled.
            spinEdit1.Enabled = checkEdit3.Checked;
            spinEdit2.Enabled = checkEdit3.Checked;
        }

        private void sourceInformixCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            _integrationManager.ConfigurationInfo.SourceType = sourceInformixCheckEdit.Checked ? ODBCSourceType.Informix : ODBCSourceType.SQLServer;

            if (sourceInformixCheckEdit.Checked)
            {
                tabPageSQL.PageVisible = false;
                tabPageInformix.PageVisible = true;
                xtraTabControl3.SelectedTabPage = tabPageInformix;

                tabPageInformix.Visible = true;
                tabPageSQL.Visible = false;
                xtraTabControl3.Refresh();
            }
        }

        private void checkWindowsAuth_CheckedChanged(object sender, EventArgs e)
        {
            // The credential fields are cleared whenever either authentication radio changes, so
            // switching modes discards any typed user name and password.
            SQLAuthpanel.Enabled = false;
            sqlUsrNameTextEdit.EditValue = "";
            pwdTextEdit.EditValue = "";
        }

        private void checkSQLAuth_CheckedChanged(object sender, EventArgs e)
        {
            // Enables the user name and password panel for SQL Server authentication.
            SQLAuthpanel.Enabled = true;
            sqlUsrNameTextEdit.EditValue = "";
            pwdTextEdit.EditValue = "";
        }


    }
}
