/*
 * Keeps string key/value preferences in a per-user XML file under the application-data folder. The
 * constructor fixes the file path and creates the folder. Each read, write or key listing loads
 * the whole file again through GetProfilesettings. WriteKey changes the loaded list and then
 * overwrites the file with the full list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using MyData.Util;

namespace MyData.Components.Services
{
    public class UserProfileService : IUserProfileService
    {
        private string filepath;
        public UserProfileService() 
        {

            AppToolKit.GetInstance().GetComponent("Cysalix.Common.ApplicationCustomization.IApplicationResourceDescriptor");
            // The leading backslash lets the application-data path be inserted in front to form
            // one full path.
            var sb =
                new StringBuilder(string.Format("\\Cysalix\\{0}\\{1}\\",
                                                "MyData Premium", "UserProfile"));
            var appdata =
                Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            // The application-data folder is prepended, giving a path such as
            // "<AppData>\Cysalix\MyData Premium\UserProfile\Setting.xml".
            sb = sb.Insert(0, appdata);
 
            // The existence check runs before the file name is appended, so it tests the folder
            // only.
            if (!Directory.Exists(sb.ToString()))
            {
                Directory.CreateDirectory(sb.ToString());
            }
            sb.Append("Setting.xml");            
            filepath = sb.ToString();
        }

        public void WriteKey(string key, string value)
        {
            var preferences = GetProfilesettings();

            // When the key is stored more than once, only the first entry is updated.
            var match = preferences.Where(x=>x.Key == key);
            if (match.Count() <= 0)
            {
                var pref = new Preference<string, string>();
                pref.Key = key;
                pref.Value = value;
                preferences.Add(pref);
            }
            else
            {
                // The in-memory entry is changed, and the whole list is then serialized back to
                // the file.
                match.FirstOrDefault().SetValue(value);
            }
            var xRoot = new XmlRootAttribute("UserProfile");

            XmlSerializer serializer =
               new XmlSerializer(typeof(List<Preference<string, string>>), xRoot);

                // FileMode.Create truncates any existing file, so the saved list fully replaces
                // what was there before.
                using (FileStream fs = new FileStream(filepath, FileMode.Create, FileAccess.ReadWrite))
                {

                    serializer.Serialize(fs, preferences);
                }
        }

        public string ReadKey(string key)
        {
            var preferences = GetProfilesettings();
            var match = preferences.Where(x => x.Key == key);
            if (match.Count() > 0)
            {
                return match.FirstOrDefault().Value;
            }
            return null;
        }

        /// <summary>
        /// A missing file, or content the serializer cannot read, gives an empty list.
        /// </summary>
        private List<Preference<string, string>> GetProfilesettings()
        {
            var xRoot = new XmlRootAttribute("UserProfile");

            XmlSerializer serializer =
               new XmlSerializer(typeof(List<Preference<string, string>>), xRoot);

            if (!File.Exists(filepath))
            {
                return new List<Preference<string, string>>();
            }
            using (FileStream fs = new FileStream(filepath, FileMode.Open, FileAccess.Read))
            {
                // With XmlResolver set to null, the reader does not resolve external resources
                // while it checks the file.
                XmlReader reader = new XmlTextReader(fs) { XmlResolver = null };

                if (serializer.CanDeserialize(reader))
                {
                    // CanDeserialize moves the stream, so the position is rewound before
                    // Deserialize reads from the start.
                    fs.Position = 0;
                    return serializer.Deserialize(fs) as List<Preference<string, string>>;
                }
            }
            return new List<Preference<string, string>>();
        }

        public IEnumerable<string> ListKeys()
        {
            var preferences = GetProfilesettings();
            // Returns each preference's key.
            return preferences.Select(x => x.Key);
        }

        /// <summary>
        /// Each entry is written as a Preference element that carries Key and Value as attributes,
        /// inside the UserProfile root element.
        /// </summary>
        [Serializable]
        [XmlType(TypeName = "Preference")]
        public class Preference<K, V>
        {
            [XmlAttribute]
            public K Key { get; set; }

            [XmlAttribute]
            public V Value { get; set; }

            internal void SetValue(V value)
            {
                Value = value;
            }
        }
    }
}
