/*
 * Takes an item collection from the default collection manager and edits it through a list of its
 * items and a text box. The collection object holds all pending changes: Add, Change and Delete
 * call it, and it answers with a bool telling whether the change was accepted. apply then either
 * shows a warning or rebuilds the list from collection.Items. OK calls SaveChanges and Cancel
 * calls RefreshItems before setting DialogResult, which closes the modal form.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Cysalix.Data.ComboBox.Data;
using DevExpress.XtraEditors;

namespace Cysalix.Controls.ComboBox
{
    /// <summary>
    /// Edits the values of a combo box collection: Add adds the typed value, Change replaces the
    /// selected value with it, Delete removes the selected value. Changes are saved when the
    /// window closes with OK.
    /// </summary>
    public class ComboBoxItemCollectionEditorForm : XtraForm
    {
        private readonly IComboBoxItemCollection collection;
        private readonly ListBox itemsList;
        private readonly TextEdit valueTB;

        public ComboBoxItemCollectionEditorForm(ComboBoxCollectionIdentifier collectionIdentifier, string shortDescription, IComboBoxItemCollectionCreator creator)
        {
            collection = RepositoryItemEditableComboBox.DefaultCollectionManager.GetItemsCollection(collectionIdentifier, creator);

            valueTB = new TextEdit { Dock = DockStyle.Top, Name = "valueTB" };
            // The text box cannot take a value longer than the collection's MaxValueLength.
            valueTB.Properties.MaxLength = collection.MaxValueLength;
            itemsList = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false, Name = "itemsList" };
            // Selecting a row copies its text into the box, so it can be edited and applied with
            // Change. The null check covers a selection that fill has cleared.
            itemsList.SelectedIndexChanged += delegate { if (itemsList.SelectedItem != null) valueTB.Text = itemsList.SelectedItem.ToString(); };

            var buttons = new FlowLayoutPanel { Dock = DockStyle.Right, AutoSize = true, FlowDirection = FlowDirection.TopDown };
            // Typed values are trimmed first, so "  red " is passed as "red". Each button is
            // disabled when the matching AllowNew, AllowEdit or AllowDelete flag of the collection
            // is false.
            buttons.Controls.Add(button("Add", "addButton", delegate { apply(collection.AddItem(valueTB.Text.Trim())); }, collection.AllowNew));
            // Change and Delete do nothing unless a ComboBoxRowItem is selected.
            buttons.Controls.Add(button("Change", "changeButton", delegate { if (selected != null) apply(collection.EditItem(selected, valueTB.Text.Trim())); }, collection.AllowEdit));
            buttons.Controls.Add(button("Delete", "deleteButton", delegate { if (selected != null) apply(collection.DeleteItem(selected)); }, collection.AllowDelete));
            var okButton = button("OK", "okButton", delegate { collection.SaveChanges(); DialogResult = DialogResult.OK; }, true);
            // Closing through the title bar sets no DialogResult here, so neither SaveChanges nor
            // RefreshItems is called that way.
            var cancelButton = button("Cancel", "cancelButton", delegate { collection.RefreshItems(); DialogResult = DialogResult.Cancel; }, true);
            buttons.Controls.Add(okButton);
            buttons.Controls.Add(cancelButton);

            Controls.Add(itemsList);
            Controls.Add(valueTB);
            Controls.Add(buttons);
            ClientSize = new Size(360, 300);
            StartPosition = FormStartPosition.CenterParent;
            Text = string.Format("Edit {0}", shortDescription);
            // The list is filled in the constructor, before the form is shown.
            fill();
        }

        private ComboBoxRowItem selected
        {
            // Null when no row is selected or when the selected item is not a ComboBoxRowItem.
            get { return itemsList.SelectedItem as ComboBoxRowItem; }
        }

        private static SimpleButton button(string text, string name, EventHandler click, bool enabled)
        {
            var result = new SimpleButton { Text = text, Name = name, Enabled = enabled };
            result.Click += click;
            return result;
        }

        private void apply(bool done)
        {
            // When the collection rejects a change, the list and the typed text are left
            // unchanged, so the value can be corrected.
            if (!done)
            {
                XtraMessageBox.Show(this, "The value can not be used: it is empty, already in the list or not allowed.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            fill();
        }

        private void fill()
        {
            // Clearing the list drops the selection. The rows are then added again sorted by
            // Value.
            itemsList.Items.Clear();
            foreach (var item in collection.Items.OrderBy(item => item.Value)) itemsList.Items.Add(item);
        }
    }
}
