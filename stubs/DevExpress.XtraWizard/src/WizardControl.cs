// Stand-in for DevExpress.XtraWizard.WizardControl: shows one page at a time under a header (the
// page's title and description) and above a row of Help, Back, Next (Finish on the last page) and
// Cancel buttons. Next and Back raise NextClick / PrevClick (Handled keeps the page), then the
// page's PageValidating (an invalid page stays, with its error text in a message box), then
// SelectedPageChanging (which may cancel) before the page changes. Finish and Cancel raise
// FinishClick / CancelClick and, unless cancelled, close a modal form with OK / Cancel.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraWizard
{
    /// <summary>
    /// Keeps the pages as child controls and funnels changes through UpdateView, which selects the
    /// first page when none is selected, places the selected page between the header strip and the
    /// button row, hides the other pages and sets the buttons from the page's position and Allow
    /// flags. The page collection calls PageAdded and PageRemoved, and pages call UpdateView when
    /// their flags or texts change. Between BeginInit and the matching EndInit, UpdateView does
    /// nothing. A page that is not in Pages cannot be selected, so a page that a
    /// SelectedPageChanging handler names must be in the collection. At each UpdateView, the Help
    /// button is shown only if HelpClick has a handler.
    /// </summary>
    public class WizardControl : Control, ISupportInitialize
    {
        private const int HeaderHeight = 60, ButtonRowHeight = 44;
        private readonly Button helpButton, backButton, nextButton, cancelButton;
        private BaseWizardPage selectedPage;
        private string finishText = "&Finish";
        private int initCount;

        public WizardControl()
        {
            Pages = new WizardPageCollection(this);
            helpButton = AddButton("&Help", delegate { RaiseHelp(); });
            backButton = AddButton("< &Back", delegate { Navigate(Direction.Backward); });
            nextButton = AddButton("&Next >", delegate { Navigate(Direction.Forward); });
            cancelButton = AddButton("Cancel", delegate { OnCancel(); });
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        public event WizardPageChangingEventHandler SelectedPageChanging;
        public event WizardCommandButtonClickEventHandler NextClick;
        public event WizardCommandButtonClickEventHandler PrevClick;
        public event CancelEventHandler FinishClick;
        public event CancelEventHandler CancelClick;
        public event WizardButtonClickEventHandler HelpClick;

        public WizardPageCollection Pages { get; private set; }

        public string FinishText
        {
            get { return finishText; }
            set { finishText = value; UpdateView(); }
        }

        internal BaseWizardPage SelectedPage
        {
            get { return selectedPage; }
            set
            {
                if (value != null && !Pages.Contains(value)) return;
                selectedPage = value;
                UpdateView();
            }
        }

        private Button AddButton(string text, EventHandler click)
        {
            var button = new Button { Text = text, Size = new Size(80, 24), UseVisualStyleBackColor = true };
            button.Click += click;
            Controls.Add(button);
            return button;
        }

        void ISupportInitialize.BeginInit() { initCount++; }

        void ISupportInitialize.EndInit()
        {
            if (initCount > 0) initCount--;
            UpdateView();
        }

        internal void PageAdded(BaseWizardPage page)
        {
            page.Visible = false;
            if (page.Parent != this) Controls.Add(page);
            UpdateView();
        }

        internal void PageRemoved(BaseWizardPage page)
        {
            if (page == selectedPage) selectedPage = null;
            if (page.Parent == this) Controls.Remove(page);
            UpdateView();
        }

        /// <summary>Shows the selected page (the first page when none is) and sets up the buttons for it.</summary>
        internal void UpdateView()
        {
            if (initCount > 0) return;
            if (selectedPage == null && Pages.Count > 0) selectedPage = Pages[0];
            var area = ClientRectangle;
            int buttonTop = area.Bottom - ButtonRowHeight + (ButtonRowHeight - cancelButton.Height) / 2;
            int x = area.Right - 10;
            foreach (var button in new[] { cancelButton, nextButton, backButton })
            {
                x -= button.Width;
                button.Location = new Point(x, buttonTop);
                x -= 6;
            }
            helpButton.Location = new Point(area.Left + 10, buttonTop);
            helpButton.Visible = HelpClick != null;
            foreach (Control control in Controls)
            {
                var page = control as BaseWizardPage;
                if (page == null) continue;
                if (page == selectedPage)
                    page.Bounds = Rectangle.FromLTRB(area.Left, area.Top + HeaderHeight, area.Right, area.Bottom - ButtonRowHeight);
                page.Visible = page == selectedPage;
            }
            int index = selectedPage == null ? -1 : Pages.IndexOf(selectedPage);
            bool last = index == Pages.Count - 1;
            backButton.Enabled = index > 0 && selectedPage.AllowBack;
            nextButton.Text = last ? finishText : "&Next >";
            // On the last page the button is Finish, which AllowNext does not govern.
            nextButton.Enabled = selectedPage != null && (last || selectedPage.AllowNext);
            cancelButton.Enabled = selectedPage == null || selectedPage.AllowCancel;
            Invalidate();
        }

        /// <summary>What the Back and Next buttons do (Next on the last page finishes).</summary>
        private void Navigate(Direction direction)
        {
            if (selectedPage == null) return;
            var click = new WizardCommandButtonClickEventArgs(selectedPage);
            var handler = direction == Direction.Forward ? NextClick : PrevClick;
            if (handler != null) handler(this, click);
            if (click.Handled) return;
            int index = Pages.IndexOf(selectedPage);
            if (direction == Direction.Forward && index == Pages.Count - 1)
            {
                OnFinish();
                return;
            }
            int target = direction == Direction.Forward ? index + 1 : index - 1;
            if (target < 0 || target >= Pages.Count) return;
            string errorText;
            if (!selectedPage.Validate(direction, out errorText))
            {
                if (!string.IsNullOrEmpty(errorText))
                    MessageBox.Show(FindForm(), errorText, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            var changing = new WizardPageChangingEventArgs(selectedPage, Pages[target], direction);
            var changingHandler = SelectedPageChanging;
            if (changingHandler != null) changingHandler(this, changing);
            if (changing.Cancel) return;
            SelectedPage = changing.Page;
        }

        private void OnFinish()
        {
            var e = new CancelEventArgs();
            var handler = FinishClick;
            if (handler != null) handler(this, e);
            CloseForm(e, DialogResult.OK);
        }

        private void OnCancel()
        {
            var e = new CancelEventArgs();
            var handler = CancelClick;
            if (handler != null) handler(this, e);
            CloseForm(e, DialogResult.Cancel);
        }

        private void CloseForm(CancelEventArgs e, DialogResult result)
        {
            var form = FindForm();
            if (!e.Cancel && form != null && form.Modal && !form.IsDisposed) form.DialogResult = result;
        }

        private void RaiseHelp()
        {
            var handler = HelpClick;
            if (handler != null) handler(this, new WizardButtonClickEventArgs(selectedPage));
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            UpdateView();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            UpdateView();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var g = e.Graphics;
            var area = ClientRectangle;
            g.FillRectangle(SystemBrushes.Window, area.Left, area.Top, area.Width, HeaderHeight);
            g.DrawLine(SystemPens.ControlDark, area.Left, area.Top + HeaderHeight - 1, area.Right, area.Top + HeaderHeight - 1);
            g.DrawLine(SystemPens.ControlDark, area.Left, area.Bottom - ButtonRowHeight, area.Right, area.Bottom - ButtonRowHeight);
            if (selectedPage == null) return;
            using (var bold = new Font(Font, FontStyle.Bold))
                TextRenderer.DrawText(g, selectedPage.Text, bold, new Rectangle(area.Left + 12, area.Top + 8, area.Width - 24, 18), ForeColor, TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            TextRenderer.DrawText(g, selectedPage.HeaderText, Font, new Rectangle(area.Left + 24, area.Top + 28, area.Width - 36, HeaderHeight - 30), ForeColor,
                TextFormatFlags.Left | TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis);
        }
    }
}
