// Stand-in for DevExpress.Xpo.Metadata (DevExpress XPO): the class and member descriptions that
// XPO reads from the persistent classes by reflection (which members are stored, keys, references,
// association collections, aliases, display names), and value converters.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace DevExpress.Xpo.Metadata
{
    public abstract class XPDictionary
    {
        private readonly Dictionary<Type, XPClassInfo> classes = new Dictionary<Type, XPClassInfo>();

        public XPClassInfo GetClassInfo(Type classType)
        {
            XPClassInfo info = QueryClassInfo(classType);
            if (info == null) throw new ArgumentException("'" + classType + "' is not a persistent class.", "classType");
            return info;
        }

        public XPClassInfo GetClassInfo(object theObject)
        {
            return GetClassInfo(theObject.GetType());
        }

        public XPClassInfo QueryClassInfo(Type classType)
        {
            if (classType == null || !typeof(PersistentBase).IsAssignableFrom(classType)) return null;
            lock (classes)
            {
                XPClassInfo info;
                if (!classes.TryGetValue(classType, out info)) classes[classType] = info = new XPClassInfo(this, classType);
                return info;
            }
        }
    }

    public class ReflectionDictionary : XPDictionary
    {
    }

    public class XPClassInfo
    {
        private List<XPMemberInfo> ownMembers;
        private List<XPMemberInfo> members;

        internal XPClassInfo(XPDictionary dictionary, Type classType)
        {
            Dictionary = dictionary;
            ClassType = classType;
            var persistent = (PersistentAttribute)Attribute.GetCustomAttribute(classType, typeof(PersistentAttribute), false);
            TableName = persistent != null && !string.IsNullOrEmpty(persistent.MapTo) ? persistent.MapTo : classType.Name;
        }

        public XPDictionary Dictionary { get; private set; }
        public Type ClassType { get; private set; }
        public string FullName { get { return ClassType.FullName; } }
        public string TableName { get; private set; }

        public XPClassInfo BaseClass
        {
            get { return Dictionary.QueryClassInfo(ClassType.BaseType); }
        }

        /// <summary>Whether the class has objects of its own in the store (not marked NonPersistent, not one of XPO's base classes).</summary>
        public bool IsPersistent
        {
            get
            {
                return ClassType.Assembly != typeof(PersistentBase).Assembly
                    && !Attribute.IsDefined(ClassType, typeof(NonPersistentAttribute), false);
            }
        }

        /// <summary>The topmost persistent class of the hierarchy: its records hold the key.</summary>
        public XPClassInfo IdClass
        {
            get
            {
                XPClassInfo root = this;
                for (XPClassInfo c = BaseClass; c != null; c = c.BaseClass)
                    if (c.IsPersistent) root = c;
                return root;
            }
        }

        /// <summary>Whether the class keeps a version per record and refuses to overwrite newer changes.</summary>
        public bool OptimisticLocking
        {
            // Here only the base class decides this: every class not derived from XPLiteObject is
            // locked. In XPO, an OptimisticLocking attribute on the class can also turn locking on
            // or off.
            get { return !typeof(XPLiteObject).IsAssignableFrom(ClassType); }
        }

        public XPMemberInfo KeyProperty
        {
            get { return Members.FirstOrDefault(m => m.IsKey); }
        }

        /// <summary>Every member: own ones, then those of the base classes.</summary>
        public ICollection<XPMemberInfo> Members
        {
            get
            {
                lock (this)
                {
                    if (members == null)
                    {
                        var all = new List<XPMemberInfo>(OwnMembers);
                        for (XPClassInfo c = BaseClass; c != null; c = c.BaseClass)
                            all.AddRange(c.OwnMembers.Where(m => all.All(x => x.Name != m.Name)));
                        members = all;
                    }
                    return members;
                }
            }
        }

        public ICollection<XPMemberInfo> OwnMembers
        {
            get
            {
                lock (this)
                {
                    if (ownMembers == null) ownMembers = ReadOwnMembers();
                    return ownMembers;
                }
            }
        }

        public IEnumerable<XPMemberInfo> PersistentProperties
        {
            get { return Members.Where(m => m.IsPersistent); }
        }

        public IEnumerable<XPMemberInfo> CollectionProperties
        {
            get { return Members.Where(m => m.IsAssociationList); }
        }

        public XPMemberInfo FindMember(string memberName)
        {
            return Members.FirstOrDefault(m => m.Name == memberName)
                ?? Members.FirstOrDefault(m => string.Equals(m.Name, memberName, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>The member of the name, or else the persistent member stored under that column name.</summary>
        internal XPMemberInfo FindMemberOrColumn(string name)
        {
            return FindMember(name) ?? Members.FirstOrDefault(m => m.IsPersistent && string.Equals(m.MappingField, name, StringComparison.OrdinalIgnoreCase));
        }

        public XPMemberInfo GetMember(string memberName)
        {
            XPMemberInfo member = FindMember(memberName);
            if (member == null) throw new ArgumentException("Member '" + memberName + "' not found in '" + FullName + "'.", "memberName");
            return member;
        }

        /// <summary>Creates a new object of the class in the session (through its constructor taking the session).</summary>
        public object CreateNewObject(Session session)
        {
            return session.CreateObject(this, false);
        }

        public override string ToString()
        {
            return FullName;
        }

        private List<XPMemberInfo> ReadOwnMembers()
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            bool framework = ClassType.Assembly == typeof(PersistentBase).Assembly;
            var result = new List<XPMemberInfo>();
            foreach (MemberInfo m in ClassType.GetProperties(flags).Cast<MemberInfo>().Concat(ClassType.GetFields(flags)))
            {
                var property = m as PropertyInfo;
                var field = m as FieldInfo;
                if (property != null && (property.GetIndexParameters().Length > 0 || !property.CanRead)) continue;
                if (field != null && (field.Name.Contains("<") || typeof(Delegate).IsAssignableFrom(field.FieldType))) continue;
                bool isPublic = property != null ? property.GetGetMethod() != null : field.IsPublic;
                bool marked = Attribute.IsDefined(m, typeof(PersistentAttribute)) || Attribute.IsDefined(m, typeof(KeyAttribute))
                    || Attribute.IsDefined(m, typeof(AssociationAttribute)) || Attribute.IsDefined(m, typeof(PersistentAliasAttribute));
                if (framework && !marked) continue;
                if (!isPublic && !marked) continue;
                if (result.Any(x => x.Name == m.Name)) continue;
                result.Add(new XPMemberInfo(this, m));
            }
            return result;
        }
    }

    public class XPMemberInfo
    {
        private readonly MemberInfo member;
        private XPMemberInfo associated;
        private bool associatedSearched;

        internal XPMemberInfo(XPClassInfo owner, MemberInfo member)
        {
            Owner = owner;
            this.member = member;
            var property = member as PropertyInfo;
            MemberType = property != null ? property.PropertyType : ((FieldInfo)member).FieldType;
            Association = (AssociationAttribute)Attribute.GetCustomAttribute(member, typeof(AssociationAttribute));
            var alias = (PersistentAliasAttribute)Attribute.GetCustomAttribute(member, typeof(PersistentAliasAttribute));
            AliasExpression = alias == null ? null : alias.AliasExpression;
            var persistent = (PersistentAttribute)Attribute.GetCustomAttribute(member, typeof(PersistentAttribute));
            MappingField = persistent != null && !string.IsNullOrEmpty(persistent.MapTo) ? persistent.MapTo : member.Name;
            var key = (KeyAttribute)Attribute.GetCustomAttribute(member, typeof(KeyAttribute));
            IsKey = key != null;
            IsAutoGenerate = key != null && key.AutoGenerate;
            IsCollection = typeof(XPBaseCollection).IsAssignableFrom(MemberType)
                || (Association != null && typeof(IEnumerable).IsAssignableFrom(MemberType) && MemberType != typeof(string));
            bool writable = property == null || property.CanWrite;
            // a value, text, bytes or a persistent object: what a column can hold
            bool storable = MemberType.IsValueType || MemberType == typeof(string) || MemberType == typeof(byte[]) || MemberType == typeof(object)
                || typeof(PersistentBase).IsAssignableFrom(MemberType);
            IsPersistent = !IsCollection && AliasExpression == null && storable
                && !Attribute.IsDefined(member, typeof(NonPersistentAttribute))
                && (writable || persistent != null || IsKey);
            var size = (SizeAttribute)Attribute.GetCustomAttribute(member, typeof(SizeAttribute));
            Size = size != null ? size.Size : 100;
            var xpoName = (DisplayNameAttribute)Attribute.GetCustomAttribute(member, typeof(DisplayNameAttribute));
            var name = (System.ComponentModel.DisplayNameAttribute)Attribute.GetCustomAttribute(member, typeof(System.ComponentModel.DisplayNameAttribute));
            DisplayName = xpoName != null ? xpoName.DisplayName : name != null ? name.DisplayName : string.Empty;
        }

        public XPClassInfo Owner { get; private set; }

        internal bool IsPublic
        {
            get
            {
                var property = member as PropertyInfo;
                return property != null ? property.GetGetMethod() != null : ((FieldInfo)member).IsPublic;
            }
        }
        public string Name { get { return member.Name; } }
        public string MappingField { get; private set; }
        public Type MemberType { get; private set; }
        public bool IsPersistent { get; private set; }
        public bool IsKey { get; private set; }
        public bool IsAutoGenerate { get; private set; }
        public bool IsCollection { get; private set; }
        public bool IsAliased { get { return AliasExpression != null; } }
        public string DisplayName { get; private set; }

        /// <summary>The column size of a text member (SizeAttribute's, 100 without one).</summary>
        internal int Size { get; private set; }
        internal AssociationAttribute Association { get; private set; }
        internal string AliasExpression { get; private set; }

        public bool IsAssociation { get { return Association != null; } }
        public bool IsAssociationList { get { return IsCollection && IsAssociation; } }
        public bool IsAggregated { get { return Attribute.IsDefined(member, typeof(AggregatedAttribute)); } }

        public bool IsManyToMany
        {
            get
            {
                XPMemberInfo other = IsAssociationList ? GetAssociatedMember() : null;
                return other != null && other.IsCollection;
            }
        }

        /// <summary>The class of a referenced persistent object, or null for other members.</summary>
        public XPClassInfo ReferenceType
        {
            get { return IsCollection ? null : Owner.Dictionary.QueryClassInfo(MemberType); }
        }

        public XPClassInfo CollectionElementType
        {
            get
            {
                if (!IsCollection) return null;
                Type element = null;
                for (Type t = MemberType; t != null && element == null; t = t.BaseType)
                    if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(XPCollection<>)) element = t.GetGenericArguments()[0];
                // The association may name the class of the elements where the collection is typed by an interface.
                Type named = Association != null ? Association.ElementType : null;
                if (named != null && Owner.Dictionary.QueryClassInfo(named) != null && (element == null || element.IsAssignableFrom(named)))
                    element = named;
                return Owner.Dictionary.QueryClassInfo(element);
            }
        }

        /// <summary>The other end of the member's association.</summary>
        public XPMemberInfo GetAssociatedMember()
        {
            if (associatedSearched) return associated;
            associatedSearched = true;
            if (Association == null) return null;
            XPClassInfo other = IsCollection ? CollectionElementType : ReferenceType;
            if (other == null) return null;
            foreach (XPMemberInfo m in other.Members)
            {
                if (m == this || m.Association == null) continue;
                if (Association.Name != null || m.Association.Name != null)
                {
                    if (m.Association.Name == Association.Name) { associated = m; break; }
                    continue;
                }
                // Unnamed: the ends that point at each other's classes.
                Type pointsAt = m.IsCollection ? (m.CollectionElementType == null ? null : m.CollectionElementType.ClassType) : m.MemberType;
                if (pointsAt != null && pointsAt.IsAssignableFrom(Owner.ClassType) && (IsCollection || m.IsCollection))
                {
                    associated = m;
                    break;
                }
            }
            return associated;
        }

        /// <summary>The name under which the store keeps the links of a many-to-many association.</summary>
        internal string LinkTableName
        {
            get
            {
                XPMemberInfo other = GetAssociatedMember();
                if (Association.Name != null) return Association.Name;
                string a = Owner.FullName + "." + Name, b = other.Owner.FullName + "." + other.Name;
                return string.CompareOrdinal(a, b) <= 0 ? a + "-" + b : b + "-" + a;
            }
        }

        /// <summary>Whether this end's owner key comes first in the stored link pairs.</summary>
        internal bool IsLeftLinkEnd
        {
            get
            {
                XPMemberInfo other = GetAssociatedMember();
                int order = string.CompareOrdinal(Owner.FullName + "." + Name, other.Owner.FullName + "." + other.Name);
                return order < 0 || (order == 0 && ReferenceEquals(this, other));
            }
        }

        public object GetValue(object theObject)
        {
            var property = member as PropertyInfo;
            return property != null ? property.GetValue(theObject, null) : ((FieldInfo)member).GetValue(theObject);
        }

        public void SetValue(object theObject, object theValue)
        {
            var property = member as PropertyInfo;
            if (property != null)
            {
                if (property.CanWrite) property.SetValue(theObject, theValue, null);
                return;
            }
            ((FieldInfo)member).SetValue(theObject, theValue);
        }

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>Converts a member's value to the form kept in the store and back.</summary>
    public abstract class ValueConverter
    {
        public abstract Type StorageType { get; }
        public abstract object ConvertToStorageType(object value);
        public abstract object ConvertFromStorageType(object value);
    }
}
