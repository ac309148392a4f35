using System.Windows.Forms;

namespace MyData.Controls.FormControl
{
    /// <summary>
    /// Shows an HTML report (a generated file's address) in a browser filling the window.
    /// </summary>
    public class HtmlReportForm : Form
    {
        private readonly WebBrowser webBrowser;

        public HtmlReportForm(string url)
        {
            webBrowser = new WebBrowser { Dock = DockStyle.Fill, Name = "webBrowser" };
            Controls.Add(webBrowser);
            ClientSize = new System.Drawing.Size(800, 600);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            Text = "Report";
            webBrowser.Navigate(url);
        }
    }
}
