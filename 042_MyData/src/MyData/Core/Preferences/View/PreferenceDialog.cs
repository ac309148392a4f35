/*
 * Builds a tabbed preferences form at run time. Each Field call adds a caption and an editor bound
 * two-way to a property of the presenter's model, so edits reach the model as they are typed. The
 * buttons call presenter actions or connection tests. Because the model changes at once, any close
 * without OK asks the presenter to reload the preferences.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MyData.Core.Preferences.Presenter;

namespace MyData.Core.Preferences.View
{
    /// <summary>
    /// The preferences dialog: the MyData database, the council details, the shared directory and
    /// the SSAS reporting settings, each field bound to the presenter's model. OK keeps the edits
    /// (the presenter saves them); Cancel has the presenter reload what was there.
    /// </summary>
    public class PreferenceDialog : XtraForm
    {
        private readonly IPreferenceDialoguePresenter _presenter;
        private readonly TabControl _tabs = new TabControl { Dock = DockStyle.Fill, Name = "tabs" };

        public PreferenceDialog(IPreferenceDialoguePresenter presenter)
        {
            _presenter = presenter;
            Text = "Preferences";
            Width = 560;
            Height = 480;
            StartPosition = FormStartPosition.CenterParent;

            var database = Page("Database");
            Field(database, "Server", new TextEdit(), "EditValue", "MyData_ServerName");
            // SelectedIndex is bound to the model property: index 0 is Catalog and index 1 is
            // Database file. The authentication combos map 0 to Windows and 1 to SQL Server
            // authentication.
            Field(database, "Database", Choice("Catalog", "Database file"), "SelectedIndex", "MyData_Selected_DB_Option");
            Field(database, "Catalog", new TextEdit(), "EditValue", "MyData_Catalog");
            Field(database, "Database file", new TextEdit(), "EditValue", "MyData_Catalog_DBFileName");
            Button(database, "Browse...", () => _presenter.SetCatalog_DBFileName(this));
            Field(database, "Authentication", Choice("Windows Authentication", "SQL Server Authentication"), "SelectedIndex", "MyData_Security_Index");
            Field(database, "User name", new TextEdit(), "EditValue", "MyData_UserName");
            Field(database, "Password", Password(), "EditValue", "MyData_UserPassword");
            // Tests whatever database service the presenter exposes at the moment of the click.
            Button(database, "Test Connection", () => TestConnection(_presenter.MyDataDatabaseService));

            var council = Page("Council");
            Field(council, "Name", new TextEdit(), "EditValue", "CouncilName");
            Field(council, "Address", new TextEdit(), "EditValue", "CouncilAddress");
            Field(council, "Telephone", new TextEdit(), "EditValue", "CouncilTelephone");
            Field(council, "Facsimile", new TextEdit(), "EditValue", "CouncilFacsimile");
            Field(council, "E-mail", new TextEdit(), "EditValue", "CouncilEMail");
            Field(council, "Website", new TextEdit(), "EditValue", "CouncilWebsite");
            Field(council, "Support e-mail", new TextEdit(), "EditValue", "SupportEMail");
            // The picture box's Image is bound to the model's logo image.
            Field(council, "Logo", new PictureBox { Height = 64, SizeMode = PictureBoxSizeMode.Zoom }, "Image", "CouncilLogoImage");
            Button(council, "Logo...", () =>
            {
                // A non-empty message is shown as a warning, while null or empty means nothing to
                // report.
                string message = _presenter.SetCouncilLogo(this);
                if (!string.IsNullOrEmpty(message))
                {
                    XtraMessageBox.Show(this, message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            });

            var directories = Page("Directories");
            Field(directories, "Global configuration", new TextEdit(), "EditValue", "GlobalConfigPath");
            Field(directories, "Default shared directory", new TextEdit(), "EditValue", "DefaultSharedDirectoryPath");
            Button(directories, "Browse...", () => _presenter.SetSharedDirectory(this));

            var ssas = Page("Reporting");
            Field(ssas, "Use SSAS reporting", new CheckEdit(), "Checked", "IsSSASEnabled");
            Field(ssas, "SSAS server", new TextEdit(), "EditValue", "SSASServerName");
            Field(ssas, "SSAS catalog", new TextEdit(), "EditValue", "SSASCatalog");
            Button(ssas, "Test SSAS Connection", TestSsasConnection);
            Field(ssas, "Data source catalog", new TextEdit(), "EditValue", "OLAP_DS_Catalog");
            Field(ssas, "Authentication", Choice("Windows Authentication", "SQL Server Authentication"), "SelectedIndex", "OLAP_DS_Security_Index");
            Field(ssas, "User name", new TextEdit(), "EditValue", "OLAP_DS_UserName");
            Field(ssas, "Password", Password(), "EditValue", "OLAP_DS_UserPassword");
            // Uses the same connection test as the MyData database, but against the presenter's
            // SSAS data source service.
            Button(ssas, "Test Data Source Connection", () => TestConnection(_presenter.SSAS_DS_DatabaseService));

            var ok = new SimpleButton { Text = "OK", Name = "okButton", DialogResult = DialogResult.OK };
            var cancel = new SimpleButton { Text = "Cancel", Name = "cancelButton", DialogResult = DialogResult.Cancel };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            buttons.Controls.AddRange(new Control[] { cancel, ok });
            Controls.Add(_tabs);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Cancel, Escape and the title bar all end here without OK. The bindings have already
            // written the edits into the model, so reloading is what undoes them.
            if (DialogResult != DialogResult.OK)
            {
                _presenter.LoadPreferences();
            }
            base.OnFormClosed(e);
        }

        /// <summary>
        /// Two columns: a fixed 160-pixel caption column and an editor column that takes the rest
        /// of the width.
        /// </summary>
        private TableLayoutPanel Page(string title)
        {
            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 160));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            // The collection initializer adds the table to the new tab page's controls.
            _tabs.TabPages.Add(new TabPage(title) { Controls = { table } });
            return table;
        }

        /// <summary>
        /// Each call fills exactly one row, caption then editor, because the table places its cells
        /// left to right. Adding a different number of controls would shift every row after it.
        /// </summary>
        private void Field(TableLayoutPanel page, string caption, Control editor, string property, string modelProperty)
        {
            // The editor is named after its model property, so every editor name is unique.
            editor.Name = modelProperty;
            editor.Dock = DockStyle.Fill;
            // With formatting enabled, each change writes straight into the model as soon as the
            // property changes.
            editor.DataBindings.Add(new Binding(property, _presenter.Model, modelProperty, true, DataSourceUpdateMode.OnPropertyChanged));
            page.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left });
            page.Controls.Add(editor);
        }

        /// <summary>
        /// The system password character masks the typed text.
        /// </summary>
        private static TextEdit Password()
        {
            var edit = new TextEdit();
            edit.Properties.UseSystemPasswordChar = true;
            return edit;
        }

        /// <summary>
        /// DropDownList allows only the listed items, so the bound index always matches a listed
        /// item.
        /// </summary>
        private static ComboBox Choice(params object[] items)
        {
            var combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            combo.Items.AddRange(items);
            return combo;
        }

        private void Button(TableLayoutPanel page, string text, Action action)
        {
            var button = new SimpleButton { Text = text, AutoSize = true };
            button.Click += (sender, e) => action();
            // The empty label fills the caption cell, so the button lands in the editor column and
            // the two-per-row pairing holds.
            page.Controls.Add(new Label());
            page.Controls.Add(button);
        }

        /// <summary>
        /// Creates a connection, opens it and disposes it. Success only means Open returned, and
        /// any exception is shown with its message.
        /// </summary>
        private void TestConnection(Cysalix.Data.Database.IDatabaseService databaseService)
        {
            try
            {
                using (var connection = databaseService.CreateConnection())
                {
                    connection.Open();
                }
                XtraMessageBox.Show(this, "Connection succeeded.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception exception)
            {
                XtraMessageBox.Show(this, "Connection failed: " + exception.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void TestSsasConnection()
        {
            // A null or empty error string counts as success and gets the information icon. Any
            // other string is shown as the failure.
            string error = _presenter.SsasService.ValidateConnection();
            XtraMessageBox.Show(this, string.IsNullOrEmpty(error) ? "Connection succeeded." : "Connection failed: " + error, Text,
                MessageBoxButtons.OK, string.IsNullOrEmpty(error) ? MessageBoxIcon.Information : MessageBoxIcon.Error);
        }
    }
}
