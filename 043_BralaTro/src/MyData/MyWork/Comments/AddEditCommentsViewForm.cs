/*
 * Shows a grid of the presenter's comments and, unless read-only, a box and button for adding one.
 * The presenter does the loading and saving. The form rebinds the grid to GetComments after every
 * add attempt, so it shows what the presenter now returns. The caption term follows entityType and
 * falls back to customer request for any type other than work ticket or inspection.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using MyData.MyWork.Terminology;

namespace MyData.MyWork.Comments
{
    /// <summary>
    /// Lists the comments of the presenter's customer requests and, unless read-only, adds a new
    /// one to each of them.
    /// </summary>
    public class AddEditCommentsViewForm : XtraForm
    {
        private readonly CommentsPresenter _presenter;
        private readonly GridControl commentsGridControl;
        private readonly GridView commentsGridView;
        private readonly MemoEdit newCommentMemoEdit;
        private readonly SimpleButton addButton;

        public AddEditCommentsViewForm(CommentsPresenter presenter, EntityType entityType, bool readOnly)
        {
            _presenter = presenter;
            string term = entityType == EntityType.WorkTicket ? SMPTerminologyProvider.TerminologySource.WorkTicket
                : entityType == EntityType.Inspection ? SMPTerminologyProvider.TerminologySource.Inspection
                : SMPTerminologyProvider.TerminologySource.CustomerRequest;
            Text = string.Format("{0} Comments", term);
            ClientSize = new Size(560, 420);
            StartPosition = FormStartPosition.CenterParent;

            commentsGridControl = new GridControl { Dock = DockStyle.Fill, Name = "commentsGridControl" };
            commentsGridView = new GridView(commentsGridControl);
            // The grid cannot be edited; comments are added only through the box below.
            commentsGridView.OptionsBehavior.Editable = false;
            commentsGridControl.MainView = commentsGridView;

            newCommentMemoEdit = new MemoEdit { Dock = DockStyle.Fill, Name = "newCommentMemoEdit" };
            addButton = new SimpleButton { Text = "Add Comment", Dock = DockStyle.Right, Width = 110, Name = "addButton" };
            addButton.Click += addButton_Click;
            var closeButton = new SimpleButton { Text = "Close", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK, Name = "closeButton" };
            // Read-only hides the whole panel, so no comment can be added.
            var newCommentPanel = new PanelControl { Dock = DockStyle.Bottom, Height = 80, Visible = !readOnly };
            newCommentPanel.Controls.Add(newCommentMemoEdit);
            newCommentPanel.Controls.Add(addButton);

            // Docking works from the back of the z-order: the close button docks first at the
            // bottom, the panel above it, and the grid fills the rest.
            Controls.Add(commentsGridControl);
            Controls.Add(newCommentPanel);
            Controls.Add(closeButton);
            // Escape also closes the form, with the close button's OK result.
            CancelButton = closeButton;
            LoadComments();
        }

        private void LoadComments()
        {
            commentsGridControl.DataSource = _presenter.GetComments();
        }

        private void addButton_Click(object sender, EventArgs e)
        {
            // Blank or whitespace-only text is refused before it reaches the presenter.
            if (string.IsNullOrWhiteSpace(newCommentMemoEdit.Text))
            {
                XtraMessageBox.Show(this, "Please enter a comment.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // An error is shown when AddComment returns false; the grid is reloaded either way.
            if (!_presenter.AddComment(newCommentMemoEdit.Text))
            {
                XtraMessageBox.Show(this, "The comment could not be saved.", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            newCommentMemoEdit.Text = string.Empty;
            LoadComments();
        }
    }
}
