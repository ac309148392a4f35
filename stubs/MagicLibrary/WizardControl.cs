// Stand-in for Crownwood Magic's WizardControl (Crownwood.Magic.Controls): a header with the page's
// title and subtitle, the pages in a tab control without tabs, and Back/Next/Finish/Cancel/Close
// buttons. Next asks NextClick first; entering a page raises WizardPageEnter.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Crownwood.Magic.Controls
{
    public class WizardControl : UserControl
    {
        public enum Status
        {
            Yes,
            No
        }

        public delegate void WizardPageHandler(WizardPage wp, WizardControl wc);

        private readonly Panel header = new Panel { Dock = DockStyle.Top, Height = 64, BackColor = SystemColors.Window };
        private readonly Label titleLabel = new Label { Dock = DockStyle.Top, Height = 22, Font = new Font(SystemFonts.DefaultFont, FontStyle.Bold) };
        private readonly Label subTitleLabel = new Label { Dock = DockStyle.Fill };
        private readonly PictureBox pictureBox = new PictureBox { Dock = DockStyle.Right, Width = 64, SizeMode = PictureBoxSizeMode.Zoom };
        private readonly FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
        private readonly TabControl tabControl = new TabControl { Dock = DockStyle.Fill, Appearance = TabAppearance.FlatButtons, ItemSize = new Size(0, 1), SizeMode = TabSizeMode.Fixed };
        private string title = string.Empty;

        public WizardControl()
        {
            BackButton = new Button { Text = "< Back" };
            NextButton = new Button { Text = "Next >" };
            FinishButton = new Button { Text = "Finish" };
            CancelButton = new Button { Text = "Cancel" };
            CloseButton = new Button { Text = "Close" };
            buttons.Controls.AddRange(new Control[] { CloseButton, CancelButton, FinishButton, NextButton, BackButton });
            ShowFinishButton = Status.No;
            ShowCancelButton = Status.Yes;
            ShowCloseButton = Status.No;

            header.Controls.Add(subTitleLabel);
            header.Controls.Add(titleLabel);
            header.Controls.Add(pictureBox);
            Controls.Add(tabControl);
            Controls.Add(header);
            Controls.Add(buttons);

            WizardPages = new WizardPageCollection(this);
            tabControl.SelectedIndexChanged += (s, e) => EnterPage();
            // Back raises no event here and moves straight to the previous page; the library
            // raises BackClick first.
            BackButton.Click += (s, e) => { if (SelectedIndex > 0) SelectedIndex--; };
            NextButton.Click += (s, e) => OnNextClick();
            FinishButton.Click += (s, e) => OnButtonClick(FinishClick);
            CancelButton.Click += (s, e) => OnButtonClick(CancelClick);
            CloseButton.Click += (s, e) => OnButtonClick(CloseClick);
        }

        /// <summary>
        /// No WizardPageLeave event is raised here when a page is left, unlike the library.
        /// </summary>
        public event WizardPageHandler WizardPageEnter;

        /// <summary>Raised before Next moves on; cancelling it keeps the current page.</summary>
        public event CancelEventHandler NextClick;

        /// <summary>
        /// Finish, Cancel and Close are internal events here, so code outside this assembly cannot
        /// handle them; the Magic library exposes them, with BackClick, as public events.
        /// </summary>
        internal event EventHandler FinishClick;

        internal event EventHandler CancelClick;

        internal event EventHandler CloseClick;

        public Button BackButton { get; private set; }

        public Button NextButton { get; private set; }

        private Button FinishButton { get; set; }

        private Button CancelButton { get; set; }

        public Button CloseButton { get; private set; }

        /// <summary>The tab control holding the pages; selecting one of its tabs shows that page.</summary>
        public TabControl TabControl
        {
            get { return tabControl; }
        }

        public WizardPageCollection WizardPages { get; private set; }

        public string Title
        {
            get { return title; }
            set { title = value ?? string.Empty; ShowHeaderOf(tabControl.SelectedTab as WizardPage); }
        }

        public Image Picture
        {
            get { return pictureBox.Image; }
            set { pictureBox.Image = value; }
        }

        public int SelectedIndex
        {
            get { return tabControl.SelectedIndex; }
            set { if (value >= 0 && value < tabControl.TabCount) tabControl.SelectedIndex = value; }
        }

        public Status ShowFinishButton
        {
            get { return FinishButton.Visible ? Status.Yes : Status.No; }
            set { FinishButton.Visible = value == Status.Yes; }
        }

        public Status ShowCancelButton
        {
            get { return CancelButton.Visible ? Status.Yes : Status.No; }
            set { CancelButton.Visible = value == Status.Yes; }
        }

        public Status ShowCloseButton
        {
            get { return CloseButton.Visible ? Status.Yes : Status.No; }
            set { CloseButton.Visible = value == Status.Yes; }
        }

        internal void ShowHeaderOf(WizardPage page)
        {
            header.Visible = page == null || !page.FullPage;
            titleLabel.Text = page != null && page.Title.Length > 0 ? page.Title : title;
            subTitleLabel.Text = page == null ? string.Empty : page.SubTitle;
        }

        /// <summary>Sets the header and the Back/Next buttons for the new page, then raises WizardPageEnter.</summary>
        private void EnterPage()
        {
            var page = tabControl.SelectedTab as WizardPage;
            ShowHeaderOf(page);
            UpdateButtons();
            if (page != null && WizardPageEnter != null) WizardPageEnter(page, this);
        }

        internal void UpdateButtons()
        {
            BackButton.Enabled = SelectedIndex > 0;
            NextButton.Enabled = SelectedIndex < tabControl.TabCount - 1;
        }

        private void OnNextClick()
        {
            var args = new CancelEventArgs();
            if (NextClick != null) NextClick(this, args);
            if (!args.Cancel && SelectedIndex < tabControl.TabCount - 1) SelectedIndex++;
        }

        private void OnButtonClick(EventHandler handler)
        {
            if (handler != null) handler(this, EventArgs.Empty);
        }
    }

    /// <summary>The pages, kept in step with the tab pages of the wizard's tab control.</summary>
    public sealed class WizardPageCollection : Collection<WizardPage>
    {
        private readonly WizardControl wizard;

        internal WizardPageCollection(WizardControl wizard)
        {
            this.wizard = wizard;
        }

        public void AddRange(WizardPage[] pages)
        {
            foreach (var page in pages) Add(page);
        }

        protected override void InsertItem(int index, WizardPage item)
        {
            base.InsertItem(index, item);
            wizard.TabControl.TabPages.Insert(index, item);
            wizard.UpdateButtons();
        }

        protected override void RemoveItem(int index)
        {
            wizard.TabControl.TabPages.Remove(this[index]);
            base.RemoveItem(index);
            wizard.UpdateButtons();
        }
    }
}
