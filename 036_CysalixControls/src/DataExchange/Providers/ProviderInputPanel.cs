using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Cysalix.Controls.DataExchange.Providers
{
    /// <summary>
    /// The inputs of a source or target control: one captioned editor a row (a path chosen with
    /// a dialog, a text, a check box). Paths and texts must not be blank: Validate shows an error
    /// beside each blank one, and a path is checked again as soon as it is chosen.
    /// </summary>
    internal class ProviderInputPanel : TableLayoutPanel
    {
        private readonly DXValidationProvider validationProvider = new DXValidationProvider { ValidationMode = ValidationMode.Manual };

        public ProviderInputPanel()
        {
            Dock = DockStyle.Fill;
            ColumnCount = 2;
            ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            AutoScroll = true;
        }

        /// <summary>
        /// A read-only path whose button asks pick for a new one (null keeps the current one).
        /// </summary>
        public ButtonEdit AddPath(string caption, string name, Func<string, string> pick)
        {
            var edit = new ButtonEdit { Name = name };
            edit.Properties.ReadOnly = true;
            edit.ButtonClick += (sender, e) =>
            {
                var path = pick(edit.Text);
                if (path != null) edit.Text = path;
            };
            edit.EditValueChanged += (sender, e) => validationProvider.Validate(edit);
            addRow(caption, edit, true);
            return edit;
        }

        public TextEdit AddText(string caption, string name, bool required)
        {
            var edit = new TextEdit { Name = name };
            addRow(caption, edit, required);
            return edit;
        }

        public CheckEdit AddCheck(string caption, string name)
        {
            var edit = new CheckEdit { Name = name, Text = caption };
            addRow(string.Empty, edit, false);
            return edit;
        }

        public bool ValidateInputs()
        {
            return validationProvider.Validate();
        }

        private void addRow(string caption, Control edit, bool required)
        {
            edit.Dock = DockStyle.Fill;
            var label = new LabelControl { Text = caption, Anchor = AnchorStyles.Left };
            RowCount++;
            RowStyles.Add(new RowStyle(SizeType.AutoSize));
            Controls.Add(label, 0, RowCount - 1);
            Controls.Add(edit, 1, RowCount - 1);
            if (required)
            {
                validationProvider.SetValidationRule(edit, new ConditionValidationRule
                {
                    ConditionOperator = ConditionOperator.IsNotBlank,
                    ErrorText = "Can not be empty"
                });
            }
        }

        internal static string PickFile(FileDialog dialog, string filter)
        {
            using (dialog)
            {
                dialog.Filter = filter;
                return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : null;
            }
        }

        internal static string PickFolder()
        {
            using (var dialog = new FolderBrowserDialog())
            {
                return dialog.ShowDialog() == DialogResult.OK ? dialog.SelectedPath : null;
            }
        }

        /// <summary>
        /// The names in a comma separated list, trimmed, without the empty ones.
        /// </summary>
        internal static string[] SplitNames(string names)
        {
            return Array.FindAll(Array.ConvertAll((names ?? string.Empty).Split(','), name => name.Trim()), name => name.Length > 0);
        }
    }
}
