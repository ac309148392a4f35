/*
 * Stores each category's templates as one XML-serialized list, in a file named after the category
 * table inside the given folder. Every call reads the file afresh and writes it whole, so nothing
 * is cached between calls. The folder is created on the first save. Adding and the manage dialog
 * both load the list, change it in memory and save it.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace MyData.Components.Template
{
    /// <summary>
    /// The record templates of each asset category, kept as one XML file a category in a folder.
    /// The program registers one with AppToolKit as "MyData.Component.Template.TemplateManager".
    /// </summary>
    public class TemplateManager
    {
        /// <summary>
        /// Static, so the serializer for List&lt;Template&gt; is built once and shared by every
        /// instance.
        /// </summary>
        private static readonly XmlSerializer serializer = new XmlSerializer(typeof(List<Template>));
        private readonly string folder;

        public TemplateManager(string folder)
        {
            this.folder = folder;
        }

        public IEnumerable<Template> RetrieveTemplate(string categoryTableName)
        {
            var path = pathOf(categoryTableName);
            // A missing file means no templates, not an error.
            if (!File.Exists(path))
                return new List<Template>();
            using (var stream = File.OpenRead(path))
                return (List<Template>)serializer.Deserialize(stream);
        }

        /// <summary>Adds a template to the category's; false when it already has one of that name.</summary>
        public bool AddTemplate(string categoryTableName, Template template)
        {
            var templates = RetrieveTemplate(categoryTableName).ToList();
            // Names compare with ordinal, case-sensitive equality, so "Road" and "road" count as
            // different templates.
            if (templates.Any(existing => existing.Name == template.Name))
                return false;
            templates.Add(template);
            save(categoryTableName, templates);
            return true;
        }

        /// <summary>Lists the category's templates to delete some; true when any was deleted.</summary>
        public bool ShowManageDialog(IWin32Window owner, string categoryTableName)
        {
            var templates = RetrieveTemplate(categoryTableName).ToList();
            using (var form = new Form { Text = "Manage Templates", StartPosition = FormStartPosition.CenterParent, MinimizeBox = false, MaximizeBox = false, ShowInTaskbar = false })
            {
                // Shows a copy, keeping the list box's data source separate from the list being
                // edited.
                var list = new ListBox { Dock = DockStyle.Fill, SelectionMode = SelectionMode.MultiExtended, DataSource = templates.ToList() };
                var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
                var close = new Button { Text = "Close", DialogResult = DialogResult.Cancel };
                var delete = new Button { Text = "Delete" };
                delete.Click += (sender, e) =>
                {
                    foreach (Template template in list.SelectedItems.Cast<Template>().ToList())
                        templates.Remove(template);
                    // A new list instance makes the list box rebind and drop the deleted rows;
                    // assigning the same instance again would not refresh it.
                    list.DataSource = templates.ToList();
                    // Set whenever Delete is pressed, even with nothing selected; the file is
                    // rewritten only when this is set.
                    form.Tag = true;
                };
                buttons.Controls.Add(close);
                buttons.Controls.Add(delete);
                form.Controls.Add(list);
                form.Controls.Add(buttons);
                form.CancelButton = close;
                form.ShowDialog(owner);

                // Closing without ever pressing Delete leaves the file untouched.
                if (form.Tag == null)
                    return false;
            }

            // Runs after the form is disposed and writes the edited list, whether or not any
            // template was actually removed.
            save(categoryTableName, templates);
            return true;
        }

        private void save(string categoryTableName, List<Template> templates)
        {
            Directory.CreateDirectory(folder);
            // File.Create overwrites an existing file, so afterwards the category's file holds
            // exactly the list passed in.
            using (var stream = File.Create(pathOf(categoryTableName)))
                serializer.Serialize(stream, templates);
        }

        private string pathOf(string categoryTableName)
        {
            // For example, folder "Templates" and table "Roads" give "Templates\Roads.xml".
            return Path.Combine(folder, categoryTableName + ".xml");
        }
    }
}
