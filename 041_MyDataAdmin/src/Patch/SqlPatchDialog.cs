/*
 * Lets the user pick an original and a target folder, compares them with DatabaseComparer, and
 * lists one generated SQL command per result for the chosen connection method. The browse buttons
 * fill read-only text boxes, and their TextChanged events enable Generate. Generate keeps the
 * results in compareResults, so changing the connection method rebuilds the list without comparing
 * again. The dialog passes itself as the IStatusLogger, so comparer progress lands in the status
 * memo. The caller reads CheckedCommands after OK.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using Cysalix.Data.Database;
using DevExpress.XtraEditors;

namespace MyData.Admin.Patch
{
    public partial class SqlPatchDialog : Form, IStatusLogger
    {
        #region Constructor
        public SqlPatchDialog()
        {
            InitializeComponent();
            comboBoxConnectionMethod.Properties.Items.Add(ConnectionMethod.MsSqlServer.ToString());
            comboBoxConnectionMethod.Properties.Items.Add(ConnectionMethod.MsAccess.ToString());
            // Items are added before the index is set so that index 0 exists. Setting it raises
            // SelectedIndexChanged, which reaches FillResult while compareResults is still null,
            // so the list is left untouched.
            comboBoxConnectionMethod.SelectedIndex = 0;
        }
        #endregion Constructor
        #region Event Handling
        private void buttonOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
        #endregion
        #region Public Interface
        public string[] CheckedCommands
        {
            get
            {
                var list = new List<string>();
                foreach (ListViewItem item in listViewResult.Items)
                {
                    if (item.Checked)
                    {
                        // SubItems[0] is the command column. Because the list allows label
                        // editing, this returns the command text as the user may have edited it.
                        // Unchecked rows are skipped.
                        list.Add(item.SubItems[0].Text);
                    }
                }
                return list.ToArray();
            }
        }
        #endregion

        private static void OpenFolderBrowserDialog(TextEdit control)
        {
            var folderDialog = new FolderBrowserDialog();
            DialogResult result = folderDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                control.Text = folderDialog.SelectedPath;
            }
            folderDialog.Dispose();
        }

        private void buttonBrowseOriginal_Click(object sender, EventArgs e)
        {
            OpenFolderBrowserDialog(textBoxOriginal);
        }

        private void buttonBrowseTarget_Click(object sender, EventArgs e)
        {
            OpenFolderBrowserDialog(textBoxTarget);
        }

        private void UpdateGenerationButton()
        {
            // Generate is enabled only when both folders are set and differ. Equals here is
            // ordinal and case-sensitive, so "C:\Data" and "c:\data" count as different folders.
            buttonGenerate.Enabled = !string.IsNullOrEmpty(textBoxOriginal.Text) && !string.IsNullOrEmpty(textBoxTarget.Text) &&
                                     !(textBoxTarget.Text.Equals(textBoxOriginal.Text));
        }

        private void textBoxOriginal_TextChanged(object sender, EventArgs e)
        {
            UpdateGenerationButton();
        }

        private void textBoxTarget_TextChanged(object sender, EventArgs e)
        {
            UpdateGenerationButton();
        }

        private void buttonGenerate_Click(object sender, EventArgs e)
        {
            //set progress
            progressBarProgress.Visible = true;

            textBoxStatus.ResetText();
            // The combo holds only enum names and its text editor is disabled, so its text parses
            // back to a ConnectionMethod.
            var method = (ConnectionMethod)Enum.Parse(typeof(ConnectionMethod), comboBoxConnectionMethod.Text);
            // Compare writes progress through this dialog's AppendStatus while it runs.
            compareResults = DatabaseComparer.Compare(textBoxOriginal.Text, textBoxTarget.Text, this);
            FillResult(method);
            AppendStatus(string.Empty);
            AppendStatus("Please review the generated commands.");
            listViewResult.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);

            //set progress
            progressBarProgress.Visible = false;
        }

        private void comboBoxConnectionMethod_SelectedIndexChanged(object sender, EventArgs e)
        {
            var method = (ConnectionMethod)Enum.Parse(typeof(ConnectionMethod), comboBoxConnectionMethod.Text);
            FillResult(method);
        }

        private void FillResult(ConnectionMethod method)
        {
            // Nothing is shown before the first Generate, and an empty result empties the list.
            if (compareResults == null) return;

            listViewResult.Items.Clear();
            foreach (CompareResult compareResult in compareResults)
            {
                string command = compareResult.Command(method);
                var item = new ListViewItem(new[] { command, compareResult.Summary });
                // Rows with no command for this method are still shown, but they stay unchecked,
                // so CheckedCommands leaves them out.
                if (string.IsNullOrEmpty(command))
                {
                    item.ToolTipText = "Please run standard Admin Utility";
                    item.Checked = false;
                }
                else
                {
                    item.Checked = true;
                }
                listViewResult.Items.Add(item);
            }
        }

        #region Implementation of IStatusLogger
        public void AppendStatus(string message)
        {
            // Rebuilds the whole memo text and ends every message with a line break, so
            // AppendStatus(string.Empty) adds a blank line.
            textBoxStatus.EditValue = textBoxStatus.Text + message + Environment.NewLine;
        }
        #endregion
    }
}
