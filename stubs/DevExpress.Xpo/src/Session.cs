// Stand-in for DevExpress.Xpo.Session and UnitOfWork (DevExpress XPO). A session reads objects from
// the store of its data layer, a database or memory (one object per stored record: an identity map), keeps
// the new, changed and deleted ones, and writes them back on commit: keys assigned, records and
// many-to-many links written, versions checked (LockingException), deleted records removed. A
// UnitOfWork tracks every change and saves on CommitChanges; a plain Session saves on Save/Delete
// unless a transaction is open. RollbackTransaction drops the changes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using DevExpress.Data.Filtering;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.DB.Exceptions;
using DevExpress.Xpo.Metadata;

namespace DevExpress.Xpo
{
    /// <summary>Whether a query sees the session's unsaved state (InTransaction) or only what is stored.</summary>
    public enum PersistentCriteriaEvaluationBehavior { BeforeTransaction, InTransaction }

    public class Session : Component, ISupportInitialize
    {
        private sealed class ReferenceComparer : IEqualityComparer<object>
        {
            public static readonly ReferenceComparer Instance = new ReferenceComparer();
            public new bool Equals(object x, object y) { return ReferenceEquals(x, y); }
            public int GetHashCode(object obj) { return RuntimeHelpers.GetHashCode(obj); }
        }

        private IDataLayer dataLayer;
        private string connectionString;
        private bool inTransaction;
        private Type loadingType;
        private readonly Dictionary<Type, Dictionary<object, PersistentBase>> identityMap = new Dictionary<Type, Dictionary<object, PersistentBase>>();
        private readonly Dictionary<object, StoredRecord> loadedRecords = new Dictionary<object, StoredRecord>(ReferenceComparer.Instance);
        private readonly List<PersistentBase> newObjects = new List<PersistentBase>();
        private readonly HashSet<object> markedToSave = new HashSet<object>(ReferenceComparer.Instance);
        private readonly List<PersistentBase> deletedObjects = new List<PersistentBase>();
        private readonly List<XPBaseCollection> linkCollections = new List<XPBaseCollection>();

        public Session() { }

        public Session(IContainer container)
        {
            if (container != null) container.Add(this);
        }

        /// <summary>
        /// This stub ignores disposeOnDisconnect. In XPO, the objects passed there are disposed
        /// when the session disconnects.
        /// </summary>
        public Session(IDataLayer layer, params IDisposable[] disposeOnDisconnect)
        {
            dataLayer = layer;
        }

        /// <summary>The session of objects and collections created without one (XpoDefault.Session).</summary>
        public static Session DefaultSession
        {
            get { return XpoDefault.Session; }
        }

        public IDataLayer DataLayer
        {
            get
            {
                if (dataLayer == null)
                {
                    dataLayer = connectionString != null
                        ? XpoDefault.GetDataLayer(connectionString, AutoCreateOption.DatabaseAndSchema)
                        : XpoDefault.DataLayer ?? XpoDefault.GetDataLayer(XpoDefault.ConnectionString, AutoCreateOption.DatabaseAndSchema);
                }
                return dataLayer;
            }
        }

        /// <summary>Connects the session to the store this connection string names.</summary>
        public string ConnectionString
        {
            get { return connectionString ?? (dataLayer != null && dataLayer.Connection != null ? dataLayer.Connection.ConnectionString : XpoDefault.ConnectionString); }
            set
            {
                connectionString = value;
                dataLayer = null;
            }
        }

        /// <summary>The connection of the data layer; set, the session works on the store of that connection
        /// (set to null, on the default data layer's).</summary>
        public IDbConnection Connection
        {
            get { return DataLayer.Connection; }
            set
            {
                connectionString = null;
                dataLayer = value == null ? null : XpoDefault.GetDataLayer(value, AutoCreateOption.DatabaseAndSchema);
            }
        }

        /// <summary>Whether a change of a non-persistent property marks the object to save (null: it does).</summary>
        public bool? IsObjectModifiedOnNonPersistentPropertyChange { get; set; }

        /// <summary>Whether a save writes only the changed members; records here are always written whole.</summary>
        public bool TrackPropertiesModifications { get; set; }

        public XPDictionary Dictionary { get { return dataLayer != null ? dataLayer.Dictionary : XpoDefault.Dictionary; } }

        public AutoCreateOption AutoCreateOption { get { return DataLayer.AutoCreateOption; } }

        internal IRecordStore Store
        {
            get
            {
                var simple = DataLayer as SimpleDataLayer;
                if (simple == null) throw new InvalidOperationException("The data layer of the session has no store.");
                return simple.Store;
            }
        }

        /// <summary>Opens the data layer's connection.</summary>
        public void Connect()
        {
            if (DataLayer.Connection != null && DataLayer.Connection.State != ConnectionState.Open) DataLayer.Connection.Open();
        }

        public void Disconnect()
        {
            if (dataLayer != null && dataLayer.Connection is InMemoryConnection) dataLayer.Connection.Close();
        }

        /// <summary>Closes the connection of the data layer the session made from its connection string.</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && connectionString != null && dataLayer != null) dataLayer.Connection.Close();
            base.Dispose(disposing);
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        /// <summary>Whether changes are gathered for a commit; always so in a UnitOfWork.</summary>
        public virtual bool InTransaction { get { return inTransaction; } }

        /// <summary>Whether every change to the session's objects is tracked and saved on commit.</summary>
        protected virtual bool TracksChanges { get { return false; } }

        public void BeginTransaction()
        {
            inTransaction = true;
        }

        public virtual void CommitTransaction()
        {
            CommitChangesCore();
            inTransaction = false;
        }

        /// <summary>Drops the changes: new objects are forgotten, changed and deleted ones read again from the store.</summary>
        public virtual void RollbackTransaction()
        {
            DropChanges();
            inTransaction = false;
        }

        public XPClassInfo GetClassInfo(Type classType) { return Dictionary.GetClassInfo(classType); }
        public XPClassInfo GetClassInfo(object theObject) { return Dictionary.GetClassInfo(theObject.GetType()); }

        // ---- creating and reading objects

        internal bool TakeLoadingMark(PersistentBase obj)
        {
            if (loadingType == null || loadingType != obj.GetType()) return false;
            loadingType = null;
            return true;
        }

        internal void RegisterNewObject(PersistentBase obj)
        {
            newObjects.Add(obj);
        }

        /// <summary>Creates an object of the class through its constructor that takes the session.</summary>
        internal PersistentBase CreateObject(XPClassInfo classInfo, bool forLoad)
        {
            ConstructorInfo ctor = classInfo.ClassType.GetConstructors(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .Where(c => c.GetParameters().Length == 1 && c.GetParameters()[0].ParameterType.IsAssignableFrom(GetType()))
                .OrderByDescending(c => Depth(c.GetParameters()[0].ParameterType))
                .FirstOrDefault();
            if (ctor == null)
                throw new InvalidOperationException("'" + classInfo.FullName + "' has no constructor that takes a " + GetType().Name + ".");
            loadingType = forLoad ? classInfo.ClassType : null;
            try
            {
                return (PersistentBase)ctor.Invoke(new object[] { this });
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
            finally
            {
                loadingType = null;
            }
        }

        private static int Depth(Type type)
        {
            int depth = 0;
            for (Type t = type; t != null; t = t.BaseType) depth++;
            return depth;
        }

        private Dictionary<object, PersistentBase> MapOf(XPClassInfo classInfo)
        {
            Type root = classInfo.IdClass.ClassType;
            Dictionary<object, PersistentBase> map;
            if (!identityMap.TryGetValue(root, out map)) identityMap[root] = map = new Dictionary<object, PersistentBase>();
            return map;
        }

        internal object KeyOf(PersistentBase obj)
        {
            XPMemberInfo key = GetClassInfo(obj).KeyProperty;
            if (key == null) throw new InvalidOperationException("'" + obj.GetType().FullName + "' has no key member.");
            return key.GetValue(obj);
        }

        internal bool HasKey(PersistentBase obj, object key)
        {
            XPClassInfo classInfo = GetClassInfo(obj);
            return key != null && Equals(NormalizeKey(classInfo, KeyOf(obj)), NormalizeKey(classInfo, key));
        }

        private static object NormalizeKey(XPClassInfo classInfo, object key)
        {
            XPMemberInfo keyMember = classInfo.KeyProperty;
            if (key == null || keyMember == null) return key;
            Type type = Nullable.GetUnderlyingType(keyMember.MemberType) ?? keyMember.MemberType;
            if (type.IsInstanceOfType(key)) return key;
            if (type == typeof(Guid)) return new Guid(key.ToString());
            return Convert.ChangeType(key, type, System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>The session's object for a stored record, read from the record the first time.</summary>
        private PersistentBase Materialize(XPClassInfo root, object key, StoredRecord record)
        {
            Dictionary<object, PersistentBase> map = MapOf(root);
            PersistentBase obj;
            if (map.TryGetValue(key, out obj))
            {
                // An object that another session has saved since it was read is read again, unless it has changes here.
                StoredRecord previous;
                if (loadedRecords.TryGetValue(obj, out previous) && previous.Version != record.Version
                    && !obj.deleted && !markedToSave.Contains(obj) && !DiffersFromStore(obj))
                {
                    Fill(obj, record);
                }
                return obj;
            }
            obj = CreateObject(Dictionary.GetClassInfo(record.Type), true);
            map[key] = obj;
            Fill(obj, record);
            return obj;
        }

        /// <summary>
        /// Fills the object from the record; what it then holds is what the session compares with
        /// to tell a changed object (setters that reshape a value do not make it changed).
        /// </summary>
        private void Fill(PersistentBase obj, StoredRecord record)
        {
            loadedRecords[obj] = record;
            obj.loading = true;
            try
            {
                foreach (XPMemberInfo member in GetClassInfo(obj).PersistentProperties)
                {
                    object value;
                    if (!record.Values.TryGetValue(member.Name, out value)) continue;
                    var reference = value as StoredReference;
                    if (reference != null) value = GetObjectByKey(reference.Type, reference.Key);
                    member.SetValue(obj, value);
                }
            }
            finally
            {
                obj.loading = false;
            }
            obj.CallOnLoaded();
            loadedRecords[obj] = new StoredRecord(record.Type, GetClassInfo(obj).PersistentProperties
                .ToDictionary(m => m.Name, m => ToStored(m, m.GetValue(obj))), record.Version);
        }

        private List<KeyValuePair<object, StoredRecord>> StoredRecords(XPClassInfo classInfo, Func<StoredRecord, bool> filter)
        {
            IRecordStore store = Store;
            List<KeyValuePair<object, StoredRecord>> records;
            lock (store.SyncRoot) records = store.Select(classInfo);
            return filter == null ? records : records.Where(r => filter(r.Value)).ToList();
        }

        public object GetObjectByKey(XPClassInfo classInfo, object id)
        {
            if (id == null) return null;
            id = NormalizeKey(classInfo, id);
            PersistentBase obj;
            if (MapOf(classInfo).TryGetValue(id, out obj))
                return classInfo.ClassType.IsInstanceOfType(obj) ? obj : null;
            IRecordStore store = Store;
            StoredRecord record;
            lock (store.SyncRoot) record = store.SelectByKey(classInfo, id);
            if (record == null || !classInfo.ClassType.IsAssignableFrom(record.Type)) return null;
            return Materialize(classInfo.IdClass, id, record);
        }

        public object GetObjectByKey(Type classType, object id)
        {
            return GetObjectByKey(GetClassInfo(classType), id);
        }

        public T GetObjectByKey<T>(object id)
        {
            return (T)GetObjectByKey(typeof(T), id);
        }

        /// <summary>
        /// The objects of the class that fit the criteria: those in the store, as the session holds
        /// them, without the deleted ones; with InTransaction also the session's new objects.
        /// </summary>
        internal List<PersistentBase> Query(XPClassInfo classInfo, CriteriaOperator criteria, bool inTransaction, IList<SortProperty> sorting, int top)
        {
            // Criteria are matched against the session's objects as they now stand, with unsaved
            // changes and without deleted objects, even when inTransaction is false. With XPO's
            // BeforeTransaction, the stored values decide instead.
            var candidates = new List<PersistentBase>();
            foreach (KeyValuePair<object, StoredRecord> r in StoredRecords(classInfo, null))
                candidates.Add(Materialize(classInfo.IdClass, r.Key, r.Value));
            if (inTransaction)
                candidates.AddRange(newObjects.Where(classInfo.ClassType.IsInstanceOfType).ToList());
            var evaluator = new XpoCriteriaEvaluator(this);
            List<PersistentBase> result = candidates.Where(o => !o.deleted && evaluator.Fit(o, criteria)).ToList();
            result = Sort(result, sorting, evaluator);
            if (top > 0 && result.Count > top) result = result.GetRange(0, top);
            return result;
        }

        internal static List<T> Sort<T>(List<T> objects, IList<SortProperty> sorting, CriteriaEvaluator evaluator)
        {
            if (sorting == null || sorting.Count == 0) return objects;
            var keyed = objects.Select((o, i) => new { Object = o, Index = i, Keys = sorting.Select(s => evaluator.Evaluate(o, s.Property)).ToArray() }).ToList();
            keyed.Sort((a, b) =>
            {
                for (int i = 0; i < sorting.Count; i++)
                {
                    object x = a.Keys[i], y = b.Keys[i];
                    int c = x == null ? (y == null ? 0 : -1) : y == null ? 1 : evaluator.Compare(x, y) ?? 0;
                    if (c != 0) return sorting[i].Direction == SortingDirection.Descending ? -c : c;
                }
                return a.Index.CompareTo(b.Index);
            });
            return keyed.Select(k => k.Object).ToList();
        }

        public object FindObject(Type classType, CriteriaOperator criteria)
        {
            return FindObject(PersistentCriteriaEvaluationBehavior.BeforeTransaction, classType, criteria);
        }

        public object FindObject(PersistentCriteriaEvaluationBehavior behavior, Type classType, CriteriaOperator criteria)
        {
            return Query(GetClassInfo(classType), criteria, behavior == PersistentCriteriaEvaluationBehavior.InTransaction, null, 1).FirstOrDefault();
        }

        public T FindObject<T>(CriteriaOperator criteria)
        {
            return (T)FindObject(typeof(T), criteria);
        }

        public T FindObject<T>(PersistentCriteriaEvaluationBehavior behavior, CriteriaOperator criteria)
        {
            return (T)FindObject(behavior, typeof(T), criteria);
        }

        /// <summary>Evaluates an expression (such as "Sum(Quantity)") over the objects of the class that fit the criteria.</summary>
        public object Evaluate(Type objectType, CriteriaOperator expression, CriteriaOperator criteria)
        {
            List<PersistentBase> objects = Query(GetClassInfo(objectType), criteria, false, null, 0);
            return new XpoCriteriaEvaluator(this).EvaluateOver(objects, expression);
        }

        internal object EvaluateOn(object theObject, CriteriaOperator expression)
        {
            return new XpoCriteriaEvaluator(this).Evaluate(theObject, expression);
        }

        /// <summary>
        /// The objects of an association collection: for one-to-many those whose reference points at
        /// the owner, for many-to-many the stored links with this session's unsaved link changes.
        /// </summary>
        internal List<object> LoadAssociation(PersistentBase owner, XPMemberInfo member)
        {
            XPMemberInfo other = member.GetAssociatedMember();
            XPClassInfo elementClass = member.CollectionElementType;
            if (other == null || elementClass == null)
                throw new InvalidOperationException("The association of '" + owner.GetType().FullName + "." + member.Name + "' has no other end.");
            bool stored = loadedRecords.ContainsKey(owner);
            object ownerKey = stored ? KeyOf(owner) : null;
            var result = new List<object>();
            if (!other.IsCollection)
            {
                var reference = stored ? new StoredReference(owner.GetType(), ownerKey) : null;
                if (stored)
                {
                    foreach (KeyValuePair<object, StoredRecord> r in StoredRecords(elementClass, rec =>
                    {
                        object v;
                        return rec.Values.TryGetValue(other.Name, out v) && v is StoredReference && Equals(((StoredReference)v).Key, ownerKey)
                            && GetClassInfo(((StoredReference)v).Type).IdClass == GetClassInfo(owner).IdClass;
                    }))
                        Materialize(elementClass.IdClass, r.Key, r.Value);
                }
                foreach (PersistentBase candidate in MapOf(elementClass).Values.Concat(newObjects).ToList())
                {
                    if (!candidate.deleted && elementClass.ClassType.IsInstanceOfType(candidate) && ReferenceEquals(other.GetValue(candidate), owner))
                        result.Add(candidate);
                }
                return result;
            }
            if (stored)
            {
                IRecordStore store = Store;
                List<object> keys;
                lock (store.SyncRoot) keys = store.SelectLinks(member, ownerKey);
                foreach (object key in keys)
                {
                    object item = GetObjectByKey(elementClass, key);
                    if (item != null && !((PersistentBase)item).deleted) result.Add(item);
                }
            }
            foreach (XPBaseCollection c in linkCollections.Where(c => c.IsLoaded && c.AssociationMember == other).ToList())
            {
                bool linked = c.ContainsObject(owner);
                if (linked && !result.Contains(c.Owner) && !((PersistentBase)c.Owner).deleted) result.Add(c.Owner);
                if (!linked) result.Remove(c.Owner);
            }
            return result;
        }

        internal void RegisterLinkCollection(XPBaseCollection collection)
        {
            if (!linkCollections.Contains(collection)) linkCollections.Add(collection);
        }

        // ---- changes

        internal void ObjectChanged(PersistentBase obj, string propertyName, object oldValue, object newValue)
        {
            XPMemberInfo member = AliasedMember(GetClassInfo(obj), GetClassInfo(obj).FindMemberOrColumn(propertyName));
            bool persistentChange = member == null || member.IsPersistent || IsObjectModifiedOnNonPersistentPropertyChange != false;
            if (TracksChanges && !obj.deleted && persistentChange) markedToSave.Add(obj);
            if (member == null || member.IsCollection || !member.IsAssociation) return;
            XPMemberInfo other = member.GetAssociatedMember();
            if (other == null || !other.IsCollection) return;
            var oldOwner = oldValue as PersistentBase;
            var newOwner = newValue as PersistentBase;
            XPBaseCollection collection = oldOwner == null ? null : oldOwner.FindCollection(other.Name);
            if (collection != null) collection.RemoveFromAssociation(obj);
            collection = newOwner == null ? null : newOwner.FindCollection(other.Name);
            if (collection != null) collection.AddFromAssociation(obj);
        }

        /// <summary>The member a PersistentAlias property names ("[PersistentAlias("field")]"), or the member itself.</summary>
        private static XPMemberInfo AliasedMember(XPClassInfo classInfo, XPMemberInfo member)
        {
            if (member == null || !member.IsAliased) return member;
            var property = CriteriaOperator.Parse(member.AliasExpression) as OperandProperty;
            XPMemberInfo target = property == null ? null : classInfo.FindMember(property.PropertyName);
            return target != null && target != member ? target : member;
        }

        internal void MarkChanged(PersistentBase obj)
        {
            if (!obj.deleted) markedToSave.Add(obj);
        }

        public bool IsNewObject(object theObject)
        {
            var obj = theObject as PersistentBase;
            return obj != null && newObjects.Contains(obj);
        }

        /// <summary>Whether the next commit writes the object (a new, changed or explicitly saved one).</summary>
        public bool IsObjectToSave(object theObject)
        {
            var obj = theObject as PersistentBase;
            if (obj == null || obj.deleted || obj.Session != this) return false;
            if (markedToSave.Contains(obj)) return true;
            return TracksChanges && (newObjects.Contains(obj) || DiffersFromStore(obj));
        }

        /// <summary>Takes the object out of the lists of objects to save and to delete.</summary>
        public void RemoveFromLists(object theObject)
        {
            var obj = theObject as PersistentBase;
            if (obj == null) return;
            markedToSave.Remove(obj);
            deletedObjects.Remove(obj);
            newObjects.Remove(obj);
        }

        private bool DiffersFromStore(PersistentBase obj)
        {
            StoredRecord record;
            if (!loadedRecords.TryGetValue(obj, out record)) return false;
            foreach (XPMemberInfo member in GetClassInfo(obj).PersistentProperties)
            {
                object stored;
                record.Values.TryGetValue(member.Name, out stored);
                if (!SameStoredValue(stored, ToStored(member, member.GetValue(obj)))) return true;
            }
            return false;
        }

        private static bool SameStoredValue(object a, object b)
        {
            var bytesA = a as byte[];
            var bytesB = b as byte[];
            if (bytesA != null && bytesB != null) return bytesA.SequenceEqual(bytesB);
            return Equals(a, b);
        }

        private object ToStored(XPMemberInfo member, object value)
        {
            var reference = value as PersistentBase;
            if (reference != null) return new StoredReference(reference.GetType(), NormalizeKey(reference.ClassInfo, KeyOf(reference)));
            var bytes = value as byte[];
            return bytes != null ? bytes.Clone() : value;
        }

        private IEnumerable<PersistentBase> ObjectsToSave()
        {
            var result = new List<PersistentBase>();
            if (TracksChanges) result.AddRange(newObjects.Where(o => !o.deleted));
            result.AddRange(markedToSave.Cast<PersistentBase>().Where(o => !o.deleted && !result.Contains(o)));
            if (TracksChanges)
                result.AddRange(loadedRecords.Keys.Cast<PersistentBase>().Where(o => !o.deleted && !result.Contains(o) && DiffersFromStore(o)).ToList());
            // New objects that the saved ones refer to are saved with them.
            for (int i = 0; i < result.Count; i++)
            {
                foreach (XPMemberInfo member in GetClassInfo(result[i]).PersistentProperties)
                {
                    var target = member.GetValue(result[i]) as PersistentBase;
                    if (target != null && target.Session == this && !target.deleted && newObjects.Contains(target) && !result.Contains(target))
                        result.Add(target);
                }
            }
            return result;
        }

        public void Save(object theObject)
        {
            var obj = (PersistentBase)theObject;
            if (obj.deleted) return;
            markedToSave.Add(obj);
            if (!InTransaction) CommitChangesCore();
        }

        /// <summary>
        /// Deletes the object: aggregated objects go with it, the objects of its one-to-many
        /// collections lose their reference to it, and its many-to-many links are dropped.
        /// </summary>
        public void Delete(object theObject)
        {
            DeleteCore((PersistentBase)theObject);
            if (!InTransaction) CommitChangesCore();
        }

        public void Delete(ICollection objects)
        {
            foreach (object o in objects.Cast<object>().ToList()) DeleteCore((PersistentBase)o);
            if (!InTransaction) CommitChangesCore();
        }

        private void DeleteCore(PersistentBase obj)
        {
            if (obj == null || obj.deleted) return;
            obj.deleted = true;
            deletedObjects.Add(obj);
            markedToSave.Remove(obj);
            foreach (XPMemberInfo member in GetClassInfo(obj).Members.Where(m => m.IsAssociation).ToList())
            {
                XPMemberInfo other = member.GetAssociatedMember();
                if (member.IsCollection)
                {
                    XPBaseCollection collection = obj.CollectionOf(member);
                    if (collection == null) continue;
                    List<object> items = collection.Cast<object>().ToList();
                    foreach (PersistentBase item in items)
                    {
                        if (member.IsAggregated) DeleteCore(item);
                        else if (other != null && !other.IsCollection)
                        {
                            if (ReferenceEquals(other.GetValue(item), obj))
                            {
                                other.SetValue(item, null);
                                MarkChanged(item);
                            }
                        }
                        else collection.Remove(item);
                    }
                }
                else
                {
                    var target = member.GetValue(obj) as PersistentBase;
                    if (target == null) continue;
                    XPBaseCollection collection = other == null ? null : target.FindCollection(other.Name);
                    if (collection != null) collection.RemoveFromAssociation(obj);
                    if (member.IsAggregated) DeleteCore(target);
                }
            }
        }

        /// <summary>Reads the object's values again from the store, dropping its unsaved changes.</summary>
        public void Reload(object theObject)
        {
            Reload(theObject, false);
        }

        public void Reload(object theObject, bool forceAggregatesReload)
        {
            var obj = (PersistentBase)theObject;
            if (!loadedRecords.ContainsKey(obj)) return;
            XPClassInfo classInfo = GetClassInfo(obj);
            object key = NormalizeKey(classInfo, KeyOf(obj));
            StoredRecord record;
            IRecordStore store = Store;
            lock (store.SyncRoot) record = store.SelectByKey(classInfo, key);
            markedToSave.Remove(obj);
            if (deletedObjects.Remove(obj)) obj.deleted = false;
            if (record == null) return;
            Fill(obj, record);
            foreach (XPMemberInfo member in classInfo.CollectionProperties)
            {
                XPBaseCollection collection = obj.FindCollection(member.Name);
                if (collection == null) continue;
                if (forceAggregatesReload && member.IsAggregated)
                    foreach (object item in collection.Cast<object>().ToList()) Reload(item, true);
                collection.Reload();
            }
        }

        protected void DropChanges()
        {
            foreach (PersistentBase obj in loadedRecords.Keys.Cast<PersistentBase>().ToList())
            {
                if (obj.deleted || markedToSave.Contains(obj) || DiffersFromStore(obj)) Reload(obj);
            }
            foreach (PersistentBase obj in newObjects) obj.deleted = true;
            newObjects.Clear();
            markedToSave.Clear();
            deletedObjects.Clear();
            foreach (XPBaseCollection collection in linkCollections.ToList()) collection.Reload();
            linkCollections.Clear();
        }

        /// <summary>Writes the changes to the store: keys, records and links of the saved objects, removal of the deleted ones.</summary>
        protected void CommitChangesCore()
        {
            var saving = new List<PersistentBase>();
            var seen = new HashSet<object>(ReferenceComparer.Instance);
            while (true)
            {
                List<PersistentBase> next = ObjectsToSave().Where(o => !seen.Contains(o)).ToList();
                if (next.Count == 0) break;
                foreach (PersistentBase obj in next)
                {
                    seen.Add(obj);
                    saving.Add(obj);
                    obj.CallOnSaving();
                }
            }
            saving.RemoveAll(o => o.deleted);
            List<PersistentBase> deleting = deletedObjects.Where(o => loadedRecords.ContainsKey(o)).ToList();
            IRecordStore store = Store;
            lock (store.SyncRoot)
            {
                foreach (PersistentBase obj in saving.Where(o => !loadedRecords.ContainsKey(o))) AssignKey(obj, store);
                var writes = new List<StoredWrite>();
                foreach (PersistentBase obj in saving)
                {
                    XPClassInfo classInfo = GetClassInfo(obj);
                    StoredRecord previous;
                    loadedRecords.TryGetValue(obj, out previous);
                    var values = new Dictionary<string, object>();
                    foreach (XPMemberInfo member in classInfo.PersistentProperties) values[member.Name] = ToStored(member, member.GetValue(obj));
                    writes.Add(new StoredWrite
                    {
                        Class = classInfo, Key = NormalizeKey(classInfo, KeyOf(obj)), ReadVersion = previous == null ? (int?)null : previous.Version,
                        Record = new StoredRecord(obj.GetType(), values, previous == null ? 1 : previous.Version + 1)
                    });
                }
                var links = new List<StoredLinks>();
                foreach (XPBaseCollection collection in linkCollections.Where(c => c.LinksChanged && !((PersistentBase)c.Owner).deleted))
                {
                    var owner = (PersistentBase)collection.Owner;
                    if (!loadedRecords.ContainsKey(owner) && !saving.Contains(owner)) continue;
                    links.Add(new StoredLinks
                    {
                        Member = collection.AssociationMember, OwnerKey = NormalizeKey(owner.ClassInfo, KeyOf(owner)),
                        ItemKeys = collection.Cast<PersistentBase>().Where(i => !i.deleted && (loadedRecords.ContainsKey(i) || saving.Contains(i)))
                            .Select(i => NormalizeKey(i.ClassInfo, KeyOf(i))).ToList()
                    });
                }
                // Records of deleted objects are taken out of the store here. By default XPO keeps
                // them and marks them in a GCRecord column (deferred deletion), except for
                // XPLiteObject classes or classes that turn deferred deletion off.
                List<StoredWrite> deletes = deleting.Select(o => new StoredWrite
                {
                    Class = GetClassInfo(o), Key = NormalizeKey(GetClassInfo(o), KeyOf(o)), ReadVersion = loadedRecords[o].Version
                }).ToList();
                store.Commit(writes, links, deletes);
                for (int i = 0; i < saving.Count; i++)
                {
                    loadedRecords[saving[i]] = writes[i].Record;
                    MapOf(writes[i].Class)[writes[i].Key] = saving[i];
                }
                foreach (PersistentBase obj in deleting)
                {
                    MapOf(GetClassInfo(obj)).Remove(NormalizeKey(GetClassInfo(obj), KeyOf(obj)));
                    loadedRecords.Remove(obj);
                }
            }
            foreach (PersistentBase obj in saving)
            {
                newObjects.Remove(obj);
                markedToSave.Remove(obj);
            }
            newObjects.RemoveAll(o => o.deleted);
            deletedObjects.Clear();
            foreach (XPBaseCollection collection in linkCollections) collection.LinksChanged = false;
            foreach (PersistentBase obj in saving) obj.CallOnSaved();
        }

        private void AssignKey(PersistentBase obj, IRecordStore store)
        {
            XPClassInfo classInfo = GetClassInfo(obj);
            XPMemberInfo keyMember = classInfo.KeyProperty;
            if (keyMember == null) throw new InvalidOperationException("'" + classInfo.FullName + "' has no key member.");
            object key = keyMember.GetValue(obj);
            if (keyMember.IsAutoGenerate)
            {
                Type type = Nullable.GetUnderlyingType(keyMember.MemberType) ?? keyMember.MemberType;
                object generated = null;
                if (type == typeof(Guid) && (key == null || (Guid)key == Guid.Empty)) generated = Guid.NewGuid();
                else if ((type == typeof(int) || type == typeof(long) || type == typeof(short)) && (key == null || Convert.ToInt64(key) <= 0))
                    generated = Convert.ChangeType(store.NewKey(classInfo), type);
                if (generated != null)
                {
                    obj.loading = true;
                    try { keyMember.SetValue(obj, generated); }
                    finally { obj.loading = false; }
                    key = generated;
                }
            }
            if (key == null) throw new InvalidOperationException("The key of a new '" + classInfo.FullName + "' is not set.");
        }

        // ---- schema

        /// <summary>Creates the tables of the classes, or with AutoCreateOption.None checks that they exist.</summary>
        public void UpdateSchema(params Type[] types)
        {
            UpdateSchema(types.Select(t => GetClassInfo(t)).ToArray());
        }

        public void UpdateSchema(params Assembly[] assemblies)
        {
            UpdateSchema(PersistentClasses(assemblies).ToArray());
        }

        public void UpdateSchema(params XPClassInfo[] classes)
        {
            IRecordStore store = Store;
            lock (store.SyncRoot) store.UpdateSchema(classes.Where(c => c.IsPersistent).ToList(), AutoCreateOption);
        }

        /// <summary>Records the persistent classes of the assemblies as known object types of the store.</summary>
        public void CreateObjectTypeRecords(params Assembly[] assemblies)
        {
            CreateObjectTypeRecords(PersistentClasses(assemblies).ToArray());
        }

        public void CreateObjectTypeRecords(params Type[] types)
        {
            CreateObjectTypeRecords(types.Select(t => GetClassInfo(t)).ToArray());
        }

        public void CreateObjectTypeRecords(params XPClassInfo[] classes)
        {
            IRecordStore store = Store;
            lock (store.SyncRoot) store.CreateObjectTypeRecords(classes.Where(c => c.IsPersistent).ToList());
        }

        /// <summary>The assembly's types that load on this machine.</summary>
        internal static Type[] LoadableTypes(Assembly assembly)
        {
            try { return assembly.GetTypes(); }
            catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null).ToArray(); }
        }

        private IEnumerable<XPClassInfo> PersistentClasses(IEnumerable<Assembly> assemblies)
        {
            // a type whose members name an assembly this machine lacks (WPF's interop on Mono) is no persistent class
            return assemblies.SelectMany(LoadableTypes)
                .Where(t => { try { return t.IsClass && typeof(PersistentBase).IsAssignableFrom(t) && !t.ContainsGenericParameters; } catch (TypeLoadException) { return false; } })
                .Select(t => Dictionary.GetClassInfo(t))
                .Where(c => c.IsPersistent);
        }

    }

    /// <summary>A session that tracks every change of its objects and writes them on CommitChanges.</summary>
    public class UnitOfWork : Session
    {
        public UnitOfWork() { }
        public UnitOfWork(IContainer container) : base(container) { }
        public UnitOfWork(IDataLayer layer, params IDisposable[] disposeOnDisconnect) : base(layer, disposeOnDisconnect) { }

        public override bool InTransaction { get { return true; } }

        protected override bool TracksChanges { get { return true; } }

        public void CommitChanges()
        {
            CommitChangesCore();
        }

        public override void CommitTransaction()
        {
            CommitChangesCore();
        }

        /// <summary>Reads the changed objects again from the store and forgets the new ones.</summary>
        public void ReloadChangedObjects()
        {
            DropChanges();
        }

        /// <summary>A unit of work inside this one, on its store.</summary>
        public NestedUnitOfWork BeginNestedUnitOfWork()
        {
            return new NestedUnitOfWork(this);
        }
    }

    /// <summary>
    /// A unit of work inside another; its objects save through the outer one. Here it works on
    /// the outer one's data layer and its CommitChanges writes there at once: the outer one sees
    /// what it saved when it reads again.
    /// </summary>
    public class NestedUnitOfWork : UnitOfWork
    {
        protected NestedUnitOfWork() { }

        public NestedUnitOfWork(Session parent) : base(parent.DataLayer)
        {
            Parent = parent;
        }

        /// <summary>The unit of work this one is inside.</summary>
        public Session Parent { get; private set; }
    }
}

namespace DevExpress.Xpo.DB.Exceptions
{
    /// <summary>A new object's key is already stored.</summary>
    public class ConstraintViolationException : Exception
    {
        public ConstraintViolationException(string message) : base(message) { }
    }
}
