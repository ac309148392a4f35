/*
 * Lets the user tick themes from the GIS database and passes their Oids on to subscribers.
 * DisplayThemeCollection fills the list from a unit of work it disposes straight away, so each
 * item keeps only the Oid as its value and the theme name as its text. Add collects the ticked
 * Oids and raises the event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace MyData.GIS.ArcGISEngine
{
    /// <summary>
    /// Lists the themes stored in the GIS database; Add hands the ticked ones on by Oid.
    /// </summary>
    public class ThemeSelectionForm : XtraForm
    {
        private CheckedListBoxControl themeList;
        private SimpleButton btnAdd;
        private SimpleButton btnCancel;

        public event AddThemeSelectionEvent NotifyAddThemeSelection;

        public ThemeSelectionForm()
        {
            InitializeComponent();
        }

        public void DisplayThemeCollection()
        {
            themeList.Items.Clear();
            using (UnitOfWork uow = GisUnitOfWorkHelper.GetGisUnitOfWork())
            {
                foreach (ThemeInfo theme in new XPCollection<ThemeInfo>(uow))
                {
                    themeList.Items.Add(new CheckedListBoxItem(theme.Oid, theme.ThemeName));
                }
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The values are the integer Oids stored by DisplayThemeCollection. Nothing is raised
            // when no theme is ticked, yet the form closes either way.
            List<int> themes = themeList.CheckedItems.Select(item => (int)item.Value).ToList();
            if (NotifyAddThemeSelection != null && themes.Count > 0)
            {
                NotifyAddThemeSelection(this, new AddThemeSelectionEventArgs(themes));
            }
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.themeList = new CheckedListBoxControl();
            this.btnAdd = new SimpleButton();
            this.btnCancel = new SimpleButton();
            var buttonPanel = new FlowLayoutPanel();
            this.SuspendLayout();
            this.themeList.Dock = DockStyle.Fill;
            this.themeList.CheckOnClick = true;
            this.themeList.Name = "themeList";
            this.btnAdd.Text = "Add";
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            buttonPanel.Dock = DockStyle.Bottom;
            buttonPanel.FlowDirection = FlowDirection.RightToLeft;
            buttonPanel.Height = 32;
            buttonPanel.Controls.Add(this.btnCancel);
            buttonPanel.Controls.Add(this.btnAdd);
            this.ClientSize = new System.Drawing.Size(320, 360);
            this.Controls.Add(this.themeList);
            this.Controls.Add(buttonPanel);
            this.Name = "ThemeSelectionForm";
            this.Text = "Add Theme";
            this.ResumeLayout(false);
        }
    }
}
