using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace MyData.Components.AssetRegister
{
    /// <summary>One reason an asset cannot be deleted or disposed, with the way to show its cause.</summary>
    public class CanNotDeleteReason
    {
        public CanNotDeleteReason(string message, Action showCause)
        {
            Message = message;
            ShowCause = showCause;
        }

        public string Message { get; private set; }

        /// <summary>Shows where the reason comes from (a tab of the record).</summary>
        public Action ShowCause { get; private set; }
    }

    /// <summary>
    /// Tells why the asset cannot be deleted (or disposed): each reason is a link that closes the
    /// dialog and shows its cause.
    /// </summary>
    public class CanNotDeleteForm : XtraForm
    {
        public CanNotDeleteForm(bool disposing, IEnumerable<CanNotDeleteReason> reasons)
        {
            Text = disposing ? "Asset cannot be disposed" : "Asset cannot be deleted";
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            ClientSize = new Size(480, 240);

            var list = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true, Padding = new Padding(8) };
            list.Controls.Add(new Label { AutoSize = true, Text = string.Format("The asset cannot be {0} for the following reasons:", disposing ? "disposed" : "deleted") });
            foreach (var reason in reasons)
            {
                var link = new LinkLabel { AutoSize = true, MaximumSize = new Size(440, 0), Text = reason.Message };
                var showCause = reason.ShowCause;
                link.LinkClicked += (sender, e) =>
                {
                    Close();
                    if (showCause != null) showCause();
                };
                list.Controls.Add(link);
            }

            var close = new SimpleButton { Text = "Close", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
            var buttons = new PanelControl { Dock = DockStyle.Bottom, Height = 30 };
            buttons.Controls.Add(close);
            Controls.Add(list);
            Controls.Add(buttons);
            CancelButton = close;
        }
    }
}
