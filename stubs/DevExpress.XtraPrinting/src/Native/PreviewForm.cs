// Part of the DevExpress.XtraPrinting stand-in: the plain print preview window of a document
// (no page rendering): its title and header lines, its rows in a read-only grid, its footer lines.
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraPrinting.Native
{
    /// <summary>
    /// Sets the caption from the title, puts the non-empty header and footer lines in labels around
    /// a read-only grid of the rows, and adds a Close button that Escape also presses.
    /// </summary>
    public class PreviewForm : Form
    {
        public PreviewForm(ExportTable document)
        {
            Document = document;
            Text = string.IsNullOrEmpty(document.Title) ? "Print Preview" : document.Title;
            Width = 800;
            Height = 600;
            StartPosition = FormStartPosition.CenterParent;
            Grid = new DataGridView
            {
                Dock = DockStyle.Fill,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                DataSource = document.ToDataTable()
            };
            Header = new Label { Dock = DockStyle.Top, AutoSize = true, Text = string.Join("\r\n", document.HeaderLines.Where(l => !string.IsNullOrEmpty(l))) };
            Footer = new Label { Dock = DockStyle.Bottom, AutoSize = true, Text = string.Join("\r\n", document.FooterLines.Where(l => !string.IsNullOrEmpty(l))) };
            var close = new Button { Dock = DockStyle.Bottom, Text = "Close", DialogResult = DialogResult.Cancel };
            close.Click += (s, e) => Close();
            CancelButton = close;
            Controls.Add(Grid);
            Controls.Add(Header);
            Controls.Add(Footer);
            Controls.Add(close);
        }

        public ExportTable Document { get; private set; }
        public DataGridView Grid { get; private set; }
        public Label Header { get; private set; }
        public Label Footer { get; private set; }
    }
}
