/*
 * Shows hyperlink editors in a borderless two-column grid. Callers add each editor with
 * AddHyperLinkControl before the control loads, and the Load handler places every queued item and
 * adds them all to the root group in a single batch.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;

namespace MyData.FleetAndPlantManagement.Reports
{
    public partial class FleetReportListLayoutControl : XtraUserControl
    {
        public FleetReportListLayoutControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Items waiting to be placed. Only items present when Load runs are positioned.
        /// </summary>
        List<BaseLayoutItem> layout = new List<BaseLayoutItem>();
        internal void AddHyperLinkControl(HyperLinkEdit control)
        {
            LayoutControlItem layoutItem = new LayoutControlItem();
            layoutItem.Text = control.Text;
            // Removing the border and the caption text leaves only the link visible in its cell.
            control.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            control.BackColor = Color.Transparent;
            layoutItem.TextVisible = false;
            layoutItem.Control = control;
            layout.Add(layoutItem);
        }

        private void FleetReportListLayoutControl_Load(object sender, EventArgs e)
        {
            this.Dock = DockStyle.Fill;
            int number_col = 2;
            int row = 0;
            layoutControl.BeginInit();
            foreach (var item in layout)
            {
                int index = layout.IndexOf(item);
                // The column is index modulo 2, so each cell is 200 by 24. Index 0 goes to (0,0),
                // index 1 to (200,0), and index 2 to (0,24).
                item.Location = new Point(((index + number_col) % number_col * 200), row * 24);
                item.Size = new Size(200, 24);
                // After the right-hand column is filled, the next item moves down one row.
                if (((index + number_col) % number_col) == 1)
                {
                    row++;
                }
            }
            layoutControlGroup1.Items.AddRange(layout.ToArray());
            layoutControl.EndInit();

        }
    }
}
