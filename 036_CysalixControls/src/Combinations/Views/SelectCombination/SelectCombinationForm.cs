/*
 * Shows the stored combinations in a list sorted by description and lets the user open the editor
 * for a new or the selected combination, or delete the selected one after a question. Every action
 * that changes data ends in refresh, which opens its own persistence manager, reads all
 * combinations again and passes them to SetData, so the list is rebuilt from a fresh read rather
 * than from edited objects. Edit and Delete act only on the item selected when they run, and do
 * nothing when no row is selected.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Cysalix.Controls.Combinations.Interfaces;
using Cysalix.Controls.Combinations.Views.EditCombination;
using Cysalix.Data.Entity;
using DevExpress.XtraEditors;

namespace Cysalix.Controls.Combinations.Views.SelectCombination
{
    /// <summary>
    /// Lists the stored combinations by description: Add makes a new one and Edit changes the
    /// selected one in the combination editor, Delete removes it; each change is saved as the
    /// editor or the question is confirmed.
    /// </summary>
    public class SelectCombinationForm : XtraForm, ISelectCombinationView
    {
        private readonly ListBox combinationsList;

        public SelectCombinationForm()
        {
            // DisplayMember makes each row show the Description property, while SelectedItem still
            // returns the object itself, which editSelected and deleteSelected cast back to
            // ICombination.
            combinationsList = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false, DisplayMember = "Description", Name = "combinationsList" };
            // Double-clicking a row does the same as the Edit button.
            combinationsList.DoubleClick += delegate { editSelected(); };

            var buttons = new FlowLayoutPanel { Dock = DockStyle.Right, AutoSize = true, FlowDirection = FlowDirection.TopDown };
            buttons.Controls.Add(button("Add", "addButton", delegate { add(); }));
            buttons.Controls.Add(button("Edit", "editButton", delegate { editSelected(); }));
            buttons.Controls.Add(button("Delete", "deleteButton", delegate { deleteSelected(); }));
            // Kept in a variable so it can also be the CancelButton, which lets Escape close the
            // form.
            var closeButton = button("Close", "closeButton", delegate { Close(); });
            buttons.Controls.Add(closeButton);

            Controls.Add(combinationsList);
            Controls.Add(buttons);
            CancelButton = closeButton;
            ClientSize = new Size(460, 320);
            StartPosition = FormStartPosition.CenterParent;
            Text = "Combinations";
        }

        private static SimpleButton button(string text, string name, EventHandler click)
        {
            var result = new SimpleButton { Text = text, Name = name };
            result.Click += click;
            return result;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The data is read in OnLoad rather than in the constructor, so nothing is loaded
            // until the form is shown.
            refresh();
        }

        public void SetData(IEnumerable<ICombination> combinations)
        {
            // Replacing the DataSource rebinds the whole list and resets the selection. ToList
            // gives the binding an IList. Example: descriptions "B" and "A" are shown as A, then
            // B.
            combinationsList.DataSource = combinations.OrderBy(combination => combination.Description).ToList();
        }

        /// <summary>
        /// Edits the combination with the ID (a new one when the ID is null) in the combination
        /// editor, which saves it on OK.
        /// </summary>
        public DialogResult ShowEditCombinationForm(object combinationID)
        {
            using (var form = new EditCombinationForm())
            {
                ((IEditCombinationView)form).DataObjectID = combinationID;
                // The editor is modal to this form, and its result is returned before the using
                // block disposes it.
                return form.ShowDialog(this);
            }
        }

        private void refresh()
        {
            var manager = CombinationManager.CombinationEntityManager;
            // ToList runs the query inside the using block, so every object is read before the
            // persistence manager is disposed.
            using (var persistenceManager = manager.EntityFactory.CreatePersistenceManager())
            {
                SetData(manager.GetObjects<ICombination>(persistenceManager).ToList());
            }
        }

        private void add()
        {
            // Only OK reloads the list; any other result leaves it as it was.
            if (ShowEditCombinationForm(null) == DialogResult.OK) refresh();
        }

        private void editSelected()
        {
            var combination = combinationsList.SelectedItem as ICombination;
            if (combination == null) return;
            // The editor is given the UniqueId rather than the list object.
            if (ShowEditCombinationForm(combination.UniqueId) == DialogResult.OK) refresh();
        }

        private void deleteSelected()
        {
            var combination = combinationsList.SelectedItem as ICombination;
            if (combination == null) return;
            // Any answer other than Yes, including closing the box, leaves the combination in
            // place.
            if (XtraMessageBox.Show(this, string.Format("Delete the combination '{0}'?", combination.Description), "Delete",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;

            var manager = CombinationManager.CombinationEntityManager;
            // The object in the list came from a persistence manager that refresh has already
            // disposed, so it is fetched again by UniqueId in a new one, and the change is
            // committed through that same manager.
            using (var persistenceManager = manager.EntityFactory.CreatePersistenceManager())
            {
                manager.GetObjectByID<ICombination>(persistenceManager, combination.UniqueId).Delete();
                manager.EntityFactory.CommitChanges(persistenceManager);
            }
            // Reloading after the commit rebuilds the list from storage.
            refresh();
        }
    }
}
