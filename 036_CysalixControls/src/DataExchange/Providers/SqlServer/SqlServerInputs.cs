/*
 * Adds the SQL Server fields to a ProviderInputPanel and reads them back as a connection string, a
 * table list and a combined State string. The source and target controls compare State to tell
 * whether their cached strategy is stale. Checking Windows authentication disables the user and
 * password boxes, and clearing it enables them again.
 */
using Cysalix.DataExchange.Provider.SqlServer;
using DevExpress.XtraEditors;

namespace Cysalix.Controls.DataExchange.Providers.SqlServer
{
    /// <summary>
    /// The server, database, credentials and tables of a SQL Server source or target.
    /// </summary>
    internal class SqlServerInputs
    {
        private readonly TextEdit serverTB, databaseTB, userTB, passwordTB, tablesTB;
        private readonly CheckEdit windowsAuthenticationCB;

        public SqlServerInputs(ProviderInputPanel inputs)
        {
            serverTB = inputs.AddText("Server:", "serverTB", true);
            databaseTB = inputs.AddText("Database:", "databaseTB", true);
            windowsAuthenticationCB = inputs.AddCheck("Use Windows authentication", "windowsAuthenticationCB");
            userTB = inputs.AddText("User name:", "userTB", false);
            passwordTB = inputs.AddText("Password:", "passwordTB", false);
            passwordTB.Properties.PasswordChar = '*';
            tablesTB = inputs.AddText("Tables (comma separated):", "tablesTB", true);
            // The handler runs only when the check changes, so the user and password boxes keep
            // their enabled state until the first toggle.
            windowsAuthenticationCB.CheckedChanged += delegate
            {
                userTB.Enabled = passwordTB.Enabled = !windowsAuthenticationCB.Checked;
            };
        }

        public string ConnectionString
        {
            // Rebuilt from the current texts on every read, and the user and password are passed
            // even when Windows authentication is checked; GetConnectionString decides what to do
            // with them.
            get { return SqlServerDbReadHelper.GetConnectionString(serverTB.Text, databaseTB.Text, windowsAuthenticationCB.Checked, userTB.Text, passwordTB.Text); }
        }

        public string[] Tables
        {
            get { return ProviderInputPanel.SplitNames(tablesTB.Text); }
        }

        /// <summary>
        /// Everything entered, to tell when it changed.
        /// </summary>
        public string State
        {
            // The raw table text is used instead of the split list, so any edit counts as a
            // change, e.g. "a,b" and "a, b" give different states.
            get { return ConnectionString + "|" + tablesTB.Text; }
        }
    }
}
