using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace MyData.Components.AssetRegister
{
    /// <summary>
    /// Warns that valuation components of the record have no opening balance for the financial
    /// year; the warning can be turned off for the rest of the session.
    /// </summary>
    public class MissingOBForm : XtraForm
    {
        /// <summary>False once the user asked not to be warned again in this session.</summary>
        public static bool EnabledForSession = true;

        public MissingOBForm(ValuationComponentDescriptor[] componentsWithMissingOb, int financialYear)
        {
            Text = "Missing Opening Balance";
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            ClientSize = new Size(420, 200);

            var components = string.Join(System.Environment.NewLine, componentsWithMissingOb.Select(component => "  " + component.ComponentName));
            var message = new Label
            {
                Dock = DockStyle.Fill,
                Padding = new Padding(8),
                Text = string.Format("The following valuation components have no opening balance for the financial year {0}:{1}{2}",
                    financialYear, System.Environment.NewLine, components),
            };
            var dontShow = new CheckEdit { Text = "Do not show this warning again in this session", Dock = DockStyle.Bottom };
            var close = new SimpleButton { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            FormClosed += (sender, e) =>
            {
                if (dontShow.Checked)
                    EnabledForSession = false;
            };
            Controls.Add(message);
            Controls.Add(dontShow);
            Controls.Add(close);
            AcceptButton = close;
        }
    }
}
