/*
 * Shows all valuation patterns in a list ordered by code and lets the user add, edit, delete,
 * import and export them through SelectPatternPresenter. The presenter is started on load and
 * fills the list through SetData. Add, Edit and Delete ask the presenter to refresh the list once
 * they succeed. ShowEditPatternForm opens the matrix editor as a modal dialog for a given pattern.
 * ChangedValuationPatterns reads the presenter's record of changes, which is meant to be read
 * after the window closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MyData.Components.ValuationPatterns.Data.Interfaces;
using MyData.Components.ValuationPatterns.Views.EditPattern;

namespace MyData.Components.ValuationPatterns.Views.SelectPattern
{
    /// <summary>
    /// Lists the valuation patterns (matrices) by code and description: Add makes a new one and
    /// Edit changes the selected one in the matrix editor, Delete removes it, Import and Export
    /// exchange them with a spreadsheet. The patterns added or edited are reported after the
    /// window closes.
    /// </summary>
    public class SelectPatternForm : XtraForm, ISelectPatternView
    {
        private readonly SelectPatternPresenter presenter;
        private readonly ListBox patternsList;

        public SelectPatternForm()
        {
            presenter = new SelectPatternPresenter(this);
            patternsList = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false, Name = "patternsList" };
            patternsList.Format += (sender, e) =>
            {
                var pattern = (IValuationPattern)e.ListItem;
                // A pattern 'M1' with the description 'Roads' is shown as 'M1 - Roads'; with a
                // null or empty description only 'M1' appears.
                e.Value = string.IsNullOrEmpty(pattern.Description) ? pattern.PatternCode : pattern.PatternCode + " - " + pattern.Description;
            };
            patternsList.DoubleClick += delegate { editSelected(); };

            var buttons = new FlowLayoutPanel { Dock = DockStyle.Right, AutoSize = true, FlowDirection = FlowDirection.TopDown };
            // The list is refreshed only when Add returns a pattern, not when it returns null.
            buttons.Controls.Add(button("Add", "addButton", delegate { if (presenter.Add() != null) presenter.Refresh(); }));
            buttons.Controls.Add(button("Edit", "editButton", delegate { editSelected(); }));
            buttons.Controls.Add(button("Delete", "deleteButton", delegate { deleteSelected(); }));
            // Import and Export do not refresh the list here.
            buttons.Controls.Add(button("Import", "importButton", delegate { presenter.Import(); }));
            buttons.Controls.Add(button("Export", "exportButton", delegate { presenter.Export(); }));
            var closeButton = button("Close", "closeButton", delegate { Close(); });
            buttons.Controls.Add(closeButton);

            Controls.Add(patternsList);
            Controls.Add(buttons);
            // Pressing Esc clicks the Close button.
            CancelButton = closeButton;
            ClientSize = new Size(460, 320);
            StartPosition = FormStartPosition.CenterParent;
            Text = "Valuation Matrices";
        }

        private static SimpleButton button(string text, string name, EventHandler click)
        {
            var result = new SimpleButton { Text = text, Name = name };
            result.Click += click;
            return result;
        }

        /// <summary>
        /// The patterns added, edited or imported while the window was open.
        /// </summary>
        public IEnumerable<IValuationPattern> ChangedValuationPatterns
        {
            get { return presenter.ChangedValuationPatterns; }
        }

        /// <summary>
        /// It is implemented explicitly, so the view interface gets the form itself while the
        /// form's own ParentForm property is left as it is.
        /// </summary>
        Form ISelectPatternView.ParentForm
        {
            get { return this; }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            presenter.OnViewReady();
        }

        public void SetData(IEnumerable<IValuationPattern> valuationPatterns)
        {
            // The list is a sorted copy, ordered with the current culture's string comparison, so
            // later changes to the source show only after the next SetData.
            patternsList.DataSource = valuationPatterns.OrderBy(pattern => pattern.PatternCode).ToList();
        }

        public DialogResult ShowEditPatternForm(IValuationPattern pattern)
        {
            using (var form = new EditPatternForm())
            {
                // The pattern must also be an IPersistenceObject, whose UniqueId becomes the
                // editor's DataObjectID; the editor is disposed once its dialog closes.
                form.DataObjectID = ((Cysalix.Data.Entity.IPersistenceObject)pattern).UniqueId;
                return form.ShowDialog(this);
            }
        }

        private void editSelected()
        {
            var pattern = patternsList.SelectedItem as IValuationPattern;
            // Nothing happens without a selected pattern, and the list is refreshed only when Edit
            // returns true.
            if (pattern != null && presenter.Edit(pattern))
                presenter.Refresh();
        }

        private void deleteSelected()
        {
            var pattern = patternsList.SelectedItem as IValuationPattern;
            if (pattern == null) return;
            // Only a Yes answer goes on to delete; any other answer leaves the pattern as it is.
            if (XtraMessageBox.Show(this, string.Format("Delete the matrix '{0}'?", pattern.PatternCode), "Delete",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            presenter.Delete(pattern);
            presenter.Refresh();
        }
    }
}
