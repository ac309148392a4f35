/*
 * Builds a search dialog with a filter control, a list of the category's non-internal fields shown
 * as "[RefName] Description", and Search and Cancel buttons that close it with their DialogResult.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Cysalix.Data.Database;
using DevExpress.XtraEditors;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Control;

namespace MyData.Components.Search
{
    /// <summary>
    /// Asks for a filter over the fields of one asset category (named by their descriptions
    /// beside the filter); OK gives it as <see cref="Filter"/>.
    /// </summary>
    public class AssetCategorySearchForm : MyDataBaseForm
    {
        private readonly FilterControl filterControl = new FilterControl { Dock = DockStyle.Fill };

        public AssetCategorySearchForm(IAssetCategoryMetadata metadata, IDatabaseService databaseService)
        {
            Text = string.Format("Search {0}", metadata.UIMetadata.DisplayName);
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            ClientSize = new Size(520, 300);

            var fields = new ListBoxControl { Dock = DockStyle.Right, Width = 200 };
            fields.Items.AddRange(metadata.DataMetadata.Fields.Where(field => !field.IsInternal)
                .Select(field => string.Format("[{0}] {1}", field.RefName, field.Description)).Cast<object>().ToArray());
            fields.DoubleClick += (sender, e) =>
            {
                var item = fields.SelectedItem as string;
                // Double-clicking appends only the bracketed name. "[cost] Cost price" adds "
                // [cost]", and Trim drops the leading space when the filter was empty.
                if (item != null)
                    filterControl.FilterString = (filterControl.FilterString + " " + item.Substring(0, item.IndexOf(']') + 1)).Trim();
            };

            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            // Each button's DialogResult closes the dialog when it is shown modally. AcceptButton
            // and CancelButton tie the buttons to Enter and Escape.
            var cancel = new SimpleButton { Text = "Cancel", DialogResult = DialogResult.Cancel };
            var ok = new SimpleButton { Text = "Search", DialogResult = DialogResult.OK };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);

            // The fill control goes in first, so the list on the right and the buttons at the
            // bottom are docked before it takes the rest.
            Controls.Add(filterControl);
            Controls.Add(fields);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>The filter entered, in the criteria language.</summary>
        public string Filter
        {
            get { return filterControl.FilterString; }
        }
    }
}
