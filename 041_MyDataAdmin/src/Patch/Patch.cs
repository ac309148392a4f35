/*
 * Holds a named, described, ordered list of SQL commands with a keyed MAC over them, and
 * round-trips it through XML. Save recomputes Hash and then lets XmlSerializer write the public
 * properties. Load deserializes them, recomputes the MAC from name, description and commands, and
 * rejects the file when the result differs from the stored Hash. Hash is not part of the hashed
 * text, so storing it does not change its own value.
 */
using MyData.Core;
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Serialization;
namespace MyData.Admin.Patch
{
    /// <summary>
    /// This class represent a patch of Patch files to be load into the system.
    /// A Patch file is a list of SQL commands and must be applied in a fixed sequence.
    /// </summary>
    public class Patch
    {
        private string name;
        private string description;
        private string hash;
        // Placeholder 192 bit key; patches are only valid with the key they were signed with.
        private static byte[] KEY =
        {
            0x01,0x02,0x03,0x04,0x05,0x06,0x07,0x08,
            0x09,0x0A,0x0B,0x0C,0x0D,0x0E,0x0F,0x10,
            0x11,0x12,0x13,0x14,0x15,0x16,0x17,0x18
        };
        /// <summary>
        /// Created once in the constructor and afterwards only cleared and refilled, never
        /// reassigned, so ComputeHash and Commands can enumerate it directly.
        /// </summary>
        private List<String> commandList;

        /// <summary>
        /// Load a XML file into the Patch object.
        /// </summary>
        /// <param name="filename">The patch xml file to load.</param>
        /// <returns>A Patch object.</returns>
        /// <exception>System.Security.Cryptography.CryptographicException if the Hash is incorrect.</exception>
        public static Patch Load(String filename)
        {
            // Deserialize the XML
            Patch patch = null;
            // A missing file returns null instead of throwing. Callers therefore get a verified
            // patch, null, or an exception.
            if (File.Exists(filename))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(Patch));
                TextReader reader = new StreamReader(filename);
                // Deserializing from the stream directly gives 'Unable to generate temporary class (result=1).' exceptions
                // when using deployed binaries, so an XmlTextReader is used instead.
                System.Xml.XmlTextReader xmlReader = new System.Xml.XmlTextReader(reader);
                // With Prohibit, a document containing a DOCTYPE fails with an XmlException. The
                // null resolver keeps the reader from fetching external resources.
                xmlReader.DtdProcessing = System.Xml.DtdProcessing.Prohibit;
                xmlReader.XmlResolver = null;
                patch = (Patch) serializer.Deserialize(xmlReader);
                reader.Close();

                // Check if the hash is valid
                String currentHash = ComputeHash(patch);
                // Any change to the name, the description, any command, or the command order after
                // saving changes the recomputed value, so the patch is rejected.
                if (!patch.Hash.Equals(currentHash))
                {
                    throw new System.Security.Cryptography.CryptographicException("Incorrect Hash");
                }
            }
            return patch;
        }

        /// <summary>
        /// Saves the Patch object as a file.
        /// </summary>
        /// <param name="filename">The filename to save.</param>
        /// <param name="patch">The patch object to save.</param>
        public static void Save(String filename, Patch patch)
        {
            // The hash is refreshed before serializing. Without this the file would carry a stale
            // Hash and Load would reject it.
            patch.UpdateHash();
            XmlSerializer serializer = new XmlSerializer(typeof(Patch));
            TextWriter writer = new StreamWriter(filename);
            serializer.Serialize(writer, patch);
            writer.Close();
        }

        /// <summary>
        /// Convenience method to compute the hash of a Patch object.
        /// </summary>
        /// <param name="patch">The Patch object to hash.</param>
        /// <returns>The computed hash of the Patch object.</returns>
        public static String ComputeHash(Patch patch)
        {
            // The text is the name, then the description, then each command in list order, joined
            // with no separator. Append adds nothing for a null string.
            StringBuilder aggregate = new StringBuilder();
            aggregate.Append(patch.name);
            aggregate.Append(patch.description);
            foreach (String command in patch.commandList)
            {
                aggregate.Append(command);
            }
            KeyedHashAlgorithm algorithm = new MACTripleDES(KEY);
            // The text is encoded as UTF-16 through Encoding.Unicode. MACTripleDES yields 8 bytes,
            // which Base64 turns into a 12-character string.
            byte[] hashValue = algorithm.ComputeHash(Encoding.Unicode.GetBytes(aggregate.ToString()));
            algorithm.Clear();
            return Convert.ToBase64String(hashValue);
        }

        /// <summary>
        /// Default constructor.
        /// </summary>
        public Patch()
        {
            // XmlSerializer creates instances through this constructor, so these defaults stay for
            // any element the file omits.
            this.name = string.Empty;
            this.description = string.Empty;
            this.commandList = new List<string>();
        }

        /// <summary>
        /// Gets or sets the Patch name.
        /// </summary>
        public String Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// Gets or sets the Patch description.
        /// </summary>
        public String Description
        {
            get { return description; }
            set { description = value; }
        }

        /// <summary>
        /// Gets or sets the SQL commands array stored in the Patch.
        /// </summary>
        public String[] Commands
        {
            // The getter returns a copy, so changing the returned array does not alter the patch.
            // The setter is the only way to replace the stored commands.
            get { return commandList.ToArray(); }
            set 
            {
                // Replace the entire command list with the supplied values
                commandList.Clear();
                foreach (String command in value)
                {
                    commandList.Add(command);
                }
            }
        }

        /// <summary>
        /// Gets or sets the expected hash value of the Patch.
        /// </summary>
        public String Hash
        {
            get { return hash; }
            set { hash = value; }
        }

        /// <summary>
        /// Updates the Hash of the Patch object.
        /// </summary>
        private void UpdateHash()
        {
            // Called only from Save, which keeps the stored hash in step with the content that is
            // written.
            hash = Patch.ComputeHash(this);
        }

    }
}
