using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;
using MyData.Components.Services;

namespace MyData.Components.CapitalWork
{
    /// <summary>
    /// Asks for the new value of one field of the asset a capital work changes (such as its network
    /// measure), with the field's editor rows over a copy of the proposed record. Save keeps the
    /// value when the check handed in accepts it; otherwise the message service says why not.
    /// </summary>
    public class CapitalWorkNewValueView : XtraForm
    {
        /// <summary>
        /// Whether the value entered for the field can be taken.
        /// </summary>
        public delegate bool IsResultValid(object result);

        private readonly string _fieldName;
        private readonly IMessageService _messageService;
        private readonly IsResultValid _isResultValid;
        private readonly PropertyGridControl valuesGrid;

        public CapitalWorkNewValueView(string fieldType, DataRowView dataRowView, IEnumerable<EditorRow> editorRows, string fieldName,
                                       IMessageService messageService, IsResultValid isResultValid)
        {
            ResultDataRowView = dataRowView;
            _fieldName = fieldName;
            _messageService = messageService;
            _isResultValid = isResultValid;

            valuesGrid = new PropertyGridControl { Dock = DockStyle.Fill, AutoGenerateRows = false, Name = "valuesGrid" };
            foreach (var row in editorRows)
                valuesGrid.Rows.Add(row);
            valuesGrid.SelectedObject = dataRowView;

            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
            var cancelButton = new SimpleButton { Text = "Cancel", Name = "cancelButton", DialogResult = DialogResult.Cancel };
            var saveButton = new SimpleButton { Text = "Save", Name = "saveButton" };
            saveButton.Click += delegate { save(); };
            buttons.Controls.Add(cancelButton);
            buttons.Controls.Add(saveButton);
            Controls.Add(valuesGrid);
            Controls.Add(buttons);
            CancelButton = cancelButton;
            ClientSize = new Size(360, 240);
            Text = string.Format("New {0}", fieldType);
        }

        /// <summary>
        /// Whether the value was saved.
        /// </summary>
        public bool IsSave { get; private set; }

        /// <summary>
        /// The record holding the value entered.
        /// </summary>
        public DataRowView ResultDataRowView { get; private set; }

        private void save()
        {
            valuesGrid.EndEdit();
            ResultDataRowView.EndEdit();
            var value = ResultDataRowView.Row[_fieldName];
            if (_isResultValid != null && !_isResultValid(value))
            {
                _messageService.ShowMessage(string.Format("'{0}' is not a valid value.", value), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            IsSave = true;
            DialogResult = DialogResult.OK;
        }
    }
}
