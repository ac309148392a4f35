/*
 * Lets the user pick one of a category's editable drop-down lists and edit its items. The
 * presenter holds the lists as pairs of description and identifier, sorted by description, and the
 * form shows those descriptions. The form hands the chosen description back to the presenter,
 * which opens the item editor for the matching identifier.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Cysalix.Controls.ComboBox;
using Cysalix.Data.ComboBox.Data;
using DevExpress.XtraEditors;

namespace MyData.Components.AssetRegister
{
    /// <summary>The drop-down lists of a category whose items the user edits, by the field's description.</summary>
    public class CollectionSelectionFormPresenter : IDisposable
    {
        private readonly List<KeyValuePair<string, ComboBoxCollectionIdentifier>> collections;

        public CollectionSelectionFormPresenter(IEnumerable<KeyValuePair<string, ComboBoxCollectionIdentifier>> editableCollections)
        {
            // Sorted once by description, so the names appear in alphabetical order, and the
            // lookup in EditCollection searches the same order.
            collections = editableCollections.OrderBy(pair => pair.Key).ToList();
        }

        public IEnumerable<string> CollectionNames
        {
            get { return collections.Select(pair => pair.Key); }
        }

        /// <summary>Opens the item editor of the named list.</summary>
        public void EditCollection(string name, IWin32Window owner)
        {
            // The name must be one of CollectionNames, because First throws when nothing matches.
            // If two descriptions are the same, the first pair wins.
            var identifier = collections.First(pair => pair.Key == name).Value;
            using (var editor = new ComboBoxItemCollectionEditorForm(identifier, name, RepositoryItemEditableComboBox.DefaultCollectionCreator))
                editor.ShowDialog(owner);
        }

        public void Dispose()
        {
            // Only empties the list of pairs.
            collections.Clear();
        }
    }

    /// <summary>Lists the drop-down lists whose items can be edited; Edit opens the one chosen.</summary>
    public class CollectionSelectionForm : XtraForm
    {
        private readonly ListBoxControl collectionsListBox = new ListBoxControl { Dock = DockStyle.Fill };
        private CollectionSelectionFormPresenter presenter;

        public CollectionSelectionForm()
        {
            Text = "Edit Drop-down Lists";
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            ClientSize = new Size(320, 300);

            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            var close = new SimpleButton { Text = "Close", DialogResult = DialogResult.Cancel };
            var edit = new SimpleButton { Text = "Edit" };
            edit.Click += (sender, e) => editSelected();
            // Double-clicking an entry does the same as the Edit button.
            collectionsListBox.DoubleClick += (sender, e) => editSelected();
            buttons.Controls.Add(close);
            buttons.Controls.Add(edit);
            Controls.Add(collectionsListBox);
            Controls.Add(buttons);
            CancelButton = close;
        }

        public CollectionSelectionFormPresenter Presenter
        {
            get { return presenter; }
            set
            {
                // Refills the list from the new presenter's names. Setting null throws, because
                // the names are read at once.
                presenter = value;
                collectionsListBox.Items.Clear();
                collectionsListBox.Items.AddRange(presenter.CollectionNames.Cast<object>().ToArray());
            }
        }

        private void editSelected()
        {
            var name = collectionsListBox.SelectedItem as string;
            // Nothing happens when no entry is selected.
            if (name != null)
                presenter.EditCollection(name, this);
        }
    }
}
