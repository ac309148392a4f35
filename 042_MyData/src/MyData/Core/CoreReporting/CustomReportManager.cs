/*
 * Keeps a list of custom report profiles, stores it as XML and turns it into a two-level menu of
 * categories and titles. The list is saved to and loaded from "CustomReport.xml" inside a
 * "ReportingProfiles" folder under the shared directory given to the constructor. Load replaces
 * the whole Profiles list and raises Loaded only when the file exists. BuildMenuItems sorts that
 * same list in place, so it also changes the order Save writes. Menus built before a Load still
 * point at the old profile objects and need rebuilding.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using System.IO;

namespace MyData.Core.CoreReporting
{
    public class CustomReportManager
    {
        /// <summary>
        /// Public, and replaced rather than refilled by Load, so any reference to the old list goes
        /// stale after a load.
        /// </summary>
        public List<CustomReportProfile> Profiles;
        private string sharedDirectory;

        public CustomReportManager(string MyDataSharedDirectory)
        {
            Profiles = new List<CustomReportProfile>();
            sharedDirectory = MyDataSharedDirectory;
        }

        /// <summary>
        /// For a shared directory "C:\Shared" this gives
        /// "C:\Shared\ReportingProfiles\CustomReport.xml". Each read creates the folder if it is
        /// missing, so Save can open the file.
        /// </summary>
        private string ProfilePath
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(sharedDirectory);
                sb.Append(Path.DirectorySeparatorChar);
                sb.Append("ReportingProfiles");
                sb.Append(Path.DirectorySeparatorChar);

                // The check runs before the file name is appended, so it tests the folder and not
                // the file.
                if (!Directory.Exists(sb.ToString()))
                {
                    Directory.CreateDirectory(sb.ToString());
                }

                sb.Append("CustomReport.xml");
                return sb.ToString();
            }
        }

        /// <summary>
        /// Grouping depends on the sort, which puts equal categories next to each other. Profiles
        /// (A,x), (B,y), (A,z) sort to A, A, B, which gives menu A with x and z, then menu B with
        /// y. Each leaf's Tag holds its profile, so the shared handler can tell which item was
        /// clicked from the sender.
        /// </summary>
        public ToolStripMenuItem[] BuildMenuItems(EventHandler handler)
        {
            List<ToolStripMenuItem> categories = new List<ToolStripMenuItem>();
            string lastCategory = null;
            ToolStripMenuItem item;
            Profiles.Sort();
            foreach (CustomReportProfile profile in Profiles)
            {
                string nextCategory = profile.Category;

                // lastCategory starts as null, so the first profile always opens a new category
                // item.
                if (!nextCategory.Equals(lastCategory))
                {
                    item = new ToolStripMenuItem(nextCategory);
                    categories.Add(item);
                }
                else
                {
                    // The same category as the previous profile, so its item is the last one
                    // added.
                    item = categories[categories.Count - 1];
                }

                ToolStripMenuItem subitem = new ToolStripMenuItem(profile.Title);
                subitem.Tag = profile;
                subitem.Click += handler;
                item.DropDownItems.Add(subitem);
                lastCategory = nextCategory;
            }

            return categories.ToArray();
        }
        public bool Load()
        {
            return Load(ProfilePath);
        }

        public event EventHandler<EventArgs> Loaded;
        /// <summary>
        /// Returns false and leaves Profiles untouched when the file is missing.
        /// </summary>
        internal bool Load(string path)
        {
            if (File.Exists(path))
            {
                XmlSerializer ser = new XmlSerializer(typeof(List<CustomReportProfile>));
                TextReader reader = new StreamReader(path);
                Profiles = (List<CustomReportProfile>)ser.Deserialize(reader);
                reader.Close();
                OnLoaded();
                return true;
            }
            return false;
        }

        protected void OnLoaded()
        {
            if (Loaded != null)
            {
                Loaded(this, new EventArgs());
            }
        }

        public void Save()
        {
            Save(ProfilePath);
        }

        internal void Save(string path)
        {
            XmlSerializer ser = new XmlSerializer(typeof(List<CustomReportProfile>));
            // StreamWriter on a path overwrites any existing file rather than appending to it.
            TextWriter writer = new StreamWriter(path);
            ser.Serialize(writer, Profiles);
            writer.Close();
        }
    }
}
