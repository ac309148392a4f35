/*
 * Holds a serializable snapshot of a set of table and column mappings so it can be written to an
 * XML file and read back. The internal constructor walks a MappingDetails and copies the table
 * names of each table mapping and the field names of each column mapping into nested TableMapping
 * and ColumnMapping objects. Each of those objects keeps a back-reference to its parent. Save
 * writes the XML under a name ending in the profile extension, and Load reads it back and rebuilds
 * the parent links, which the XML does not hold because Parent is get-only. Equality uses source
 * type, target type and table mappings, and ignores Description and FilePath.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Cysalix.Common.Xml;
using log4net;

namespace Cysalix.DataExchange.Core
{
    [Serializable()]
    [XmlType(AnonymousType = true)]
    [XmlRoot(IsNullable = false)]
    public sealed class Profile : IEquatable<Profile>
    {
        public const string PROFILE_EXTENSION = "profile";
        private static readonly ILog logger = LogManager.GetLogger(typeof(Profile));

        private Profile() {}

        /// <summary>
        /// SourceType and TargetType store full type names via ToString, while Description uses the
        /// short names and the current local time. Two profiles built from the same mappings at
        /// different moments therefore have different descriptions.
        /// </summary>
        internal Profile(MappingDetails mappingDetails)
        {
            if (mappingDetails == null)
            {
                throw new ArgumentNullException("mappingDetails");
            }

            var sourceType = mappingDetails.Source.GetType();
            var targetType = mappingDetails.Target.GetType();

            SourceType = sourceType.ToString();
            TargetType = targetType.ToString();
            Description = string.Format("Transforming {0} to {1}. Created on {2}", sourceType.Name, targetType.Name, DateTime.Now);

            createTableMappings(mappingDetails);
        }

        private void createTableMappings(MappingDetails mappingDetails)
        {
            // Mappings is enumerated twice, once to size the array and once to fill it, so it must
            // yield the same items both times. An extra item on the second pass would run past the
            // end of the array.
            int count = mappingDetails.Mappings.Count();
            TableMappings = new TableMapping[count];

            int tableMappingIndex = 0;
            foreach (var mapping in mappingDetails.Mappings)
            {
                TableMappings[tableMappingIndex] = new TableMapping(this, mapping);
                tableMappingIndex++;
            }
        }

        /// <summary>
        /// Common base for table and column entries: Source and Target are the names on each side,
        /// written as XML attributes, and two entries match when both names are equal, with null
        /// matching null.
        /// </summary>
        [Serializable()]
        [XmlType(AnonymousType = true)]
        public abstract class Mapping : IEquatable<Mapping>
        {
            protected Mapping() {}
            protected Mapping(string source, string target)
            {
                Source = source;
                Target = target;
            }

            [XmlAttribute]
            public string Source { get; set; }

            [XmlAttribute]
            public string Target { get; set; }

            public bool Equals(Mapping other)
            {
                if (ReferenceEquals(null, other))
                {
                    return false;
                }
                if (ReferenceEquals(this, other))
                {
                    return true;
                }
                return Equals(other.Source, Source) && Equals(other.Target, Target);
            }

            public override bool Equals(object obj)
            {
                if (ReferenceEquals(null, obj))
                {
                    return false;
                }
                if (ReferenceEquals(this, obj))
                {
                    return true;
                }
                if (obj.GetType() != typeof (Mapping))
                {
                    return false;
                }
                return Equals((Mapping) obj);
            }

            public override int GetHashCode()
            {
                // Mixes the names as hash(Source)*397 XOR hash(Target), with a null name counting
                // as 0. Unchecked lets the multiplication wrap instead of throwing. For example, a
                // Source hash of 10 with a null Target gives 3970.
                unchecked
                {
                    return ((Source != null ? Source.GetHashCode() : 0)*397) ^ (Target != null ? Target.GetHashCode() : 0);
                }
            }

            public static bool operator ==(Mapping left, Mapping right)
            {
                return Equals(left, right);
            }

            public static bool operator !=(Mapping left, Mapping right)
            {
                return !Equals(left, right);
            }
        }

        [Serializable()]
        [XmlType(AnonymousType = true)]
        public sealed class ColumnMapping : Mapping, IEquatable<ColumnMapping>
        {
            /// <summary>
            /// Back-reference to the owning table entry. It is not written to XML, so after loading
            /// it is restored through SetParent.
            /// </summary>
            private TableMapping parent;

            private ColumnMapping() {}

            /// <summary>
            /// Keeps only the field names of the live source and target columns; the column objects
            /// themselves are not stored.
            /// </summary>
            internal ColumnMapping(TableMapping tableMapping, Core.ColumnMapping mapping)
                : base(mapping.SourceColumn.FieldName, mapping.TargetColumn.FieldName)
            {
                parent = tableMapping;
            }

            public TableMapping Parent
            {
                get { return parent; }
            }

            /// <summary>
            /// Requires matching names and equal parents, so entries with the same column names
            /// under two different table entries are not equal.
            /// </summary>
            public bool Equals(ColumnMapping other)
            {
                if (ReferenceEquals(null, other))
                {
                    return false;
                }
                if (ReferenceEquals(this, other))
                {
                    return true;
                }
                return base.Equals((Mapping) other) && Equals(other.parent, parent);
            }

            public override bool Equals(object obj)
            {
                if (ReferenceEquals(null, obj))
                {
                    return false;
                }
                if (ReferenceEquals(this, obj))
                {
                    return true;
                }
                return Equals(obj as ColumnMapping);
            }

            public override int GetHashCode()
            {
                unchecked
                {
                    return (base.GetHashCode()*397) ^ (parent != null ? parent.GetHashCode() : 0);
                }
            }

            public static bool operator ==(ColumnMapping left, ColumnMapping right)
            {
                return Equals(left, right);
            }

            public static bool operator !=(ColumnMapping left, ColumnMapping right)
            {
                return !Equals(left, right);
            }

            /// <summary>
            /// Called by Profile.setParents after deserialization to restore the link that the XML
            /// does not carry.
            /// </summary>
            internal void SetParent(TableMapping mapping)
            {
                parent = mapping;
            }
        }

        [Serializable()]
        [XmlType(AnonymousType = true)]
        public sealed class TableMapping : Mapping, IEquatable<TableMapping>
        {
            /// <summary>
            /// Back-reference to the owning profile, restored by SetParent after Load for the same
            /// reason as in ColumnMapping.
            /// </summary>
            private Profile parent;

            private TableMapping() {}

            internal TableMapping(Profile profile, Core.TableMapping tableMapping)
                : base(tableMapping.Source.TableName, tableMapping.Target.TableName)
            {
                parent = profile;
                createColumnMappings(tableMapping);
            }

            /// <summary>
            /// Uses the same count-then-fill pattern as createTableMappings: one ColumnMapping per
            /// column mapping of the given table, each pointing back to this entry.
            /// </summary>
            private void createColumnMappings(Core.TableMapping tableMapping)
            {
                int count = tableMapping.Mappings.Count();
                ColumnMappings = new ColumnMapping[count];

                int tableMappingIndex = 0;
                foreach (Core.ColumnMapping mapping in tableMapping.Mappings)
                {
                    ColumnMappings[tableMappingIndex] = new ColumnMapping(this, mapping);
                    tableMappingIndex++;
                }
            }

            /// <summary>
            /// Each entry is written as a repeated ColumnMapping element directly inside the table
            /// element, with no wrapping array element.
            /// </summary>
            [XmlElement("ColumnMapping")]
            public ColumnMapping[] ColumnMappings { get; set; }

            public Profile Parent
            {
                get { return parent; }
            }

            public bool Equals(TableMapping other)
            {
                if (ReferenceEquals(null, other))
                {
                    return false;
                }
                if (ReferenceEquals(this, other))
                {
                    return true;
                }
                return base.Equals((Mapping) other) && Equals(other.parent, parent) && Equals(other.ColumnMappings, ColumnMappings);
            }

            public override bool Equals(object obj)
            {
                if (ReferenceEquals(null, obj))
                {
                    return false;
                }
                if (ReferenceEquals(this, obj))
                {
                    return true;
                }
                return Equals(obj as TableMapping);
            }

            /// <summary>
            /// Built in the same multiply-by-397-and-XOR way as Mapping, folding in the parent's
            /// hash and the array's own hash, with null counting as 0.
            /// </summary>
            public override int GetHashCode()
            {
                unchecked
                {
                    int result = base.GetHashCode();
                    result = (result*397) ^ (parent != null ? parent.GetHashCode() : 0);
                    result = (result*397) ^ (ColumnMappings != null ? ColumnMappings.GetHashCode() : 0);
                    return result;
                }
            }

            public static bool operator ==(TableMapping left, TableMapping right)
            {
                return Equals(left, right);
            }

            public static bool operator !=(TableMapping left, TableMapping right)
            {
                return !Equals(left, right);
            }

            /// <summary>
            /// Used by Profile.setParents right after Load.
            /// </summary>
            internal void SetParent(Profile profile)
            {
                parent = profile;
            }
        }

        /// <summary>
        /// Full type names of the Source and Target objects of the MappingDetails the profile was
        /// built from.
        /// </summary>
        public string SourceType { get; set; }
        public string TargetType { get; set; }
        public string Description { get; set; }

        /// <summary>
        /// A public read/write property, so the serializer writes it to the XML as well. Load and
        /// Save overwrite it with the path they actually used.
        /// </summary>
        public string FilePath { get; set; }

        /// <summary>
        /// Written unwrapped, like ColumnMappings: one TableMapping element per entry directly
        /// under the root.
        /// </summary>
        [XmlElement("TableMapping")]
        public TableMapping[] TableMappings { get; set; }

        /// <summary>
        /// Description and FilePath take no part in this comparison or in the hash.
        /// </summary>
        public bool Equals(Profile other)
        {
            if (ReferenceEquals(null, other))
            {
                return false;
            }
            if (ReferenceEquals(this, other))
            {
                return true;
            }
            return Equals(other.SourceType, SourceType) 
                && Equals(other.TargetType, TargetType) 
                && Equals(other.TableMappings, TableMappings);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            if (obj.GetType() != typeof (Profile))
            {
                return false;
            }
            return Equals((Profile) obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                var result = (SourceType != null ? SourceType.GetHashCode() : 0);
                result = (result*397) ^ (TargetType != null ? TargetType.GetHashCode() : 0);
                result = (result*397) ^ (TableMappings != null ? TableMappings.GetHashCode() : 0);
                return result;
            }
        }

        public static bool operator ==(Profile left, Profile right)
        {
            return Equals(left, right);
        }

        public static bool operator !=(Profile left, Profile right)
        {
            return !Equals(left, right);
        }

        /// <summary>
        /// A null or empty path throws ArgumentException. Otherwise the path is used exactly as
        /// given, and unlike Save no extension is added. setParents must run before the profile is
        /// returned, since every Parent property would otherwise be null.
        /// </summary>
        public static Profile Load(string filePath)
        {
            if (String.IsNullOrEmpty(filePath))
            {
                throw new ArgumentException("File path can not be empty.", "filePath");
            }

            var profile = XmlHelper.Deserialise<Profile>(filePath);
            profile.FilePath = filePath;
            profile.setParents();
            return profile;
        }

        /// <summary>
        /// The file is written to the corrected name with the extension, and FilePath records that
        /// name. For "out/a" the file is "out/a.profile" and FilePath becomes "out/a.profile".
        /// </summary>
        public void Save(string filePath)
        {
            // The directory check uses the path as passed, while the file goes to the corrected
            // name. Both share a directory because only an extension can be appended.
            var correctFileName = CorrectProfileFileName(filePath);
            var directory = Path.GetDirectoryName(filePath);

            if (!Directory.Exists(directory))
            {
                Directory.CreateDirectory(directory);
            }

            XmlHelper.Serialise(this, correctFileName);
            // Set only after writing, so the XML on disk carries whatever FilePath held before
            // this call.
            FilePath = correctFileName;
        }

        /// <summary>
        /// Appends ".profile" unless the file name already ends in exactly that extension, and the
        /// test is case-sensitive. For example, "out/a.xml" becomes "out/a.xml.profile",
        /// "out/a.profile" is unchanged, and "out/a.PROFILE" becomes "out/a.PROFILE.profile".
        /// </summary>
        public static string CorrectProfileFileName(string path)
        {
            string filename;
            try
            {
                filename = Path.GetFileName(path);
            }
            catch (ArgumentException)
            {
                // A path that Path.GetFileName rejects is returned unchanged after the warning.
                logger.WarnFormat("CorrectProfileFileName(): Path contains invalid characters. '{0}'", path);
                return path;
            }

            // A path ending in a separator, such as "out/", has no file name and is returned
            // unchanged.
            if (string.IsNullOrEmpty(filename))
            {
                logger.WarnFormat("CorrectProfileFileName(): Unable to determine file name. '{0}'", path);
                return path;
            }

            if (Path.GetExtension(filename) != "." + PROFILE_EXTENSION)
            {
                path += "." + PROFILE_EXTENSION;
            }

            return path;
        }

        /// <summary>
        /// Rebuilds the Parent links top-down after deserialization: each table entry points to
        /// this profile, and each of its column entries points to that table entry.
        /// </summary>
        private void setParents()
        {
            if (TableMappings == null)
            {
                return;
            }

            foreach (var tableMapping in TableMappings)
            {
                if (tableMapping.ColumnMappings != null)
                {
                    tableMapping.SetParent(this);
                    foreach (var mapping in tableMapping.ColumnMappings)
                    {
                        mapping.SetParent(tableMapping);
                    }
                }
            }
        }
    }
}
