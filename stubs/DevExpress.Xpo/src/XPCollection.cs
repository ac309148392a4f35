// Stand-in for XPBaseCollection, XPCollection and XPCollection<T> (DevExpress XPO), with SortProperty
// and SortingCollection. A collection is loaded on first use: the objects of a class that fit its
// Criteria (sorted, at most TopReturnedObjects), or the objects of an association of its owner,
// or a filtered copy of another collection. Adding to and removing from an association collection
// sets the other end. It binds to grids as an IBindingList and raises ListChanged.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.Metadata;

namespace DevExpress.Xpo
{
    public class SortProperty
    {
        public SortProperty() { }

        public SortProperty(string propertyName, SortingDirection sortingDirection)
            : this(new OperandProperty(propertyName), sortingDirection) { }

        public SortProperty(CriteriaOperator property, SortingDirection sortingDirection)
        {
            Property = property;
            Direction = sortingDirection;
        }

        public CriteriaOperator Property { get; set; }
        public SortingDirection Direction { get; set; }

        public string PropertyName
        {
            get
            {
                var property = Property as OperandProperty;
                return property != null ? property.PropertyName : CriteriaOperator.ToString(Property);
            }
            set { Property = new OperandProperty(value); }
        }
    }

    public class SortingCollection : List<SortProperty>
    {
        public SortingCollection() { }
        public SortingCollection(params SortProperty[] sortProperties) : base(sortProperties ?? new SortProperty[0]) { }
    }

    public enum XPCollectionChangedType { BeforeAdd, AfterAdd, BeforeRemove, AfterRemove }

    public class XPCollectionChangedEventArgs : EventArgs
    {
        public XPCollectionChangedEventArgs(XPCollectionChangedType collectionChangedType, object changedObject)
        {
            CollectionChangedType = collectionChangedType;
            ChangedObject = changedObject;
        }

        public XPCollectionChangedType CollectionChangedType { get; private set; }
        public object ChangedObject { get; private set; }
    }

    public delegate void XPCollectionChangedEventHandler(object sender, XPCollectionChangedEventArgs e);

    public abstract class XPBaseCollection : Component, IBindingList, ITypedList, ISupportInitialize
    {
        private Session session;
        private Type objectType;
        private CriteriaOperator criteria;
        private CriteriaOperator filter;
        private SortingCollection sorting = new SortingCollection();
        private List<object> items = new List<object>();
        private List<object> view;
        private bool loaded;

        protected XPBaseCollection() { }

        protected XPBaseCollection(Session session, Type objectType, CriteriaOperator criteria, SortProperty[] sortProperties)
        {
            this.session = session;
            this.objectType = objectType;
            this.criteria = criteria;
            if (sortProperties != null) sorting.AddRange(sortProperties);
        }

        /// <summary>The collection of an association member of the owner.</summary>
        protected XPBaseCollection(Session session, object owner, XPMemberInfo associationMember)
        {
            this.session = session;
            Owner = owner;
            AssociationMember = associationMember;
            XPClassInfo element = associationMember.CollectionElementType;
            objectType = element != null ? element.ClassType : null;
        }

        /// <summary>The objects of another collection that fit the filter.</summary>
        protected XPBaseCollection(XPBaseCollection originalCollection, CriteriaOperator filter, bool caseSensitive)
        {
            session = originalCollection.Session;
            objectType = originalCollection.ObjectType;
            CaseSensitive = caseSensitive;
            var evaluator = new XpoCriteriaEvaluator(session, caseSensitive);
            items = originalCollection.Cast<object>().Where(o => evaluator.Fit(o, filter)).ToList();
            loaded = true;
            LoadingEnabled = false;
        }

        public event ListChangedEventHandler ListChanged;
        public event XPCollectionChangedEventHandler CollectionChanged;

        public Session Session
        {
            get { return session ?? (session = Session.DefaultSession); }
            set { session = value; ResetLoaded(); }
        }

        public Type ObjectType
        {
            get { return objectType; }
            set { objectType = value; ResetLoaded(); }
        }

        public XPClassInfo ObjectClassInfo
        {
            get { return objectType == null ? null : Session.GetClassInfo(objectType); }
        }

        public XPClassInfo GetObjectClassInfo()
        {
            return ObjectClassInfo;
        }

        /// <summary>Which objects the collection loads; set, it loads again on next use.</summary>
        public CriteriaOperator Criteria
        {
            get { return criteria; }
            set { criteria = value; ResetLoaded(); }
        }

        public string CriteriaString
        {
            get { return CriteriaOperator.ToString(criteria); }
            set { Criteria = CriteriaOperator.Parse(value); }
        }

        /// <summary>Hides the loaded objects that do not fit it.</summary>
        public CriteriaOperator Filter
        {
            get { return filter; }
            set
            {
                filter = value;
                InvalidateView();
                OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
            }
        }

        public SortingCollection Sorting
        {
            get { return sorting; }
            set { sorting = value ?? new SortingCollection(); InvalidateView(); }
        }

        public int TopReturnedObjects { get; set; }
        internal bool LoadingEnabled { get; set; } = true;
        internal bool CaseSensitive { get; set; }
        public bool DeleteObjectOnRemove { get; set; }
        public string DisplayableProperties { get; set; }
        public PersistentCriteriaEvaluationBehavior CriteriaEvaluationBehavior { get; set; }

        internal bool IsLoaded { get { return loaded; } }

        internal object Owner { get; private set; }
        internal XPMemberInfo AssociationMember { get; private set; }
        internal bool LinksChanged { get; set; }

        private bool IsManyToMany { get { return AssociationMember != null && AssociationMember.IsManyToMany; } }

        private void ResetLoaded()
        {
            if (Owner != null) return;
            loaded = false;
            items.Clear();
            InvalidateView();
        }

        public void Load()
        {
            if (loaded) return;
            loaded = true;
            if (Owner != null)
            {
                items = Session.LoadAssociation((PersistentBase)Owner, AssociationMember);
                if (IsManyToMany) Session.RegisterLinkCollection(this);
            }
            else if (LoadingEnabled && objectType != null)
            {
                items = Session.Query(ObjectClassInfo, criteria, CriteriaEvaluationBehavior == PersistentCriteriaEvaluationBehavior.InTransaction, sorting, TopReturnedObjects)
                    .Cast<object>().ToList();
            }
            InvalidateView();
        }

        /// <summary>Loads the objects again on next use.</summary>
        public void Reload()
        {
            if (!loaded) return;
            loaded = false;
            items = new List<object>();
            InvalidateView();
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        private void InvalidateView()
        {
            view = null;
        }

        private List<object> View
        {
            get
            {
                Load();
                if (view == null)
                {
                    var evaluator = new XpoCriteriaEvaluator(Session, CaseSensitive);
                    List<object> visible = ReferenceEquals(filter, null) ? new List<object>(items) : items.Where(o => evaluator.Fit(o, filter)).ToList();
                    view = Session.Sort(visible, sorting, evaluator);
                    Watch(view);
                }
                return view;
            }
        }

        // ---- a changed member of an object in the collection: ListChanged (ItemChanged), as in XPO

        private readonly List<INotifyPropertyChanged> watched = new List<INotifyPropertyChanged>();

        private void Watch(List<object> objects)
        {
            var now = objects.OfType<INotifyPropertyChanged>().ToList();
            foreach (var old in watched.Where(o => !now.Any(n => ReferenceEquals(n, o))).ToList())
            {
                old.PropertyChanged -= Item_PropertyChanged;
                watched.Remove(old);
            }
            foreach (var added in now.Where(n => !watched.Any(o => ReferenceEquals(n, o))))
            {
                added.PropertyChanged += Item_PropertyChanged;
                watched.Add(added);
            }
        }

        private void Item_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            int index = View.FindIndex(o => ReferenceEquals(o, sender));
            if (index >= 0) OnListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, index));
        }

        public int Count { get { return View.Count; } }

        public object this[int index]
        {
            get { return View[index]; }
            set { throw new NotSupportedException(); }
        }

        public IEnumerator GetEnumerator()
        {
            return View.ToList().GetEnumerator();
        }

        public int IndexOf(object value)
        {
            return View.FindIndex(o => ReferenceEquals(o, value));
        }

        public bool Contains(object value)
        {
            return IndexOf(value) >= 0;
        }

        /// <summary>The object of the collection with the given key, or null.</summary>
        public object Lookup(object key)
        {
            return View.FirstOrDefault(o => !Session.IsNewObject(o) && Session.HasKey((PersistentBase)o, key));
        }

        internal bool ContainsObject(object value)
        {
            Load();
            return items.Any(o => ReferenceEquals(o, value));
        }

        /// <summary>Adds the object; in an association collection the object's other end is set to the owner.</summary>
        public int Add(object newObject)
        {
            Load();
            if (!ContainsObject(newObject))
            {
                RaiseCollectionChanged(XPCollectionChangedType.BeforeAdd, newObject);
                items.Add(newObject);
                InvalidateView();
                if (Owner != null) LinkAdded((PersistentBase)newObject);
                RaiseCollectionChanged(XPCollectionChangedType.AfterAdd, newObject);
                OnListChanged(new ListChangedEventArgs(ListChangedType.ItemAdded, IndexOf(newObject)));
            }
            return IndexOf(newObject);
        }

        public void AddRange(ICollection objects)
        {
            foreach (object o in objects.Cast<object>().ToList()) Add(o);
        }

        public void Remove(object theObject)
        {
            Load();
            if (!ContainsObject(theObject)) return;
            int index = IndexOf(theObject);
            RaiseCollectionChanged(XPCollectionChangedType.BeforeRemove, theObject);
            items.RemoveAll(o => ReferenceEquals(o, theObject));
            InvalidateView();
            if (Owner != null) LinkRemoved((PersistentBase)theObject);
            if (DeleteObjectOnRemove) ((PersistentBase)theObject).Delete();
            RaiseCollectionChanged(XPCollectionChangedType.AfterRemove, theObject);
            OnListChanged(new ListChangedEventArgs(ListChangedType.ItemDeleted, index));
        }

        private void LinkAdded(PersistentBase item)
        {
            var owner = (PersistentBase)Owner;
            XPMemberInfo other = AssociationMember.GetAssociatedMember();
            if (other == null) return;
            if (other.IsCollection)
            {
                LinksChanged = true;
                Session.RegisterLinkCollection(this);
                XPBaseCollection back = item.FindCollection(other.Name);
                if (back != null) back.AddFromAssociation(owner);
                return;
            }
            object oldOwner = other.GetValue(item);
            if (ReferenceEquals(oldOwner, owner)) return;
            other.SetValue(item, owner);
            Session.ObjectChanged(item, other.Name, oldOwner, owner);
        }

        private void LinkRemoved(PersistentBase item)
        {
            var owner = (PersistentBase)Owner;
            XPMemberInfo other = AssociationMember.GetAssociatedMember();
            if (other == null) return;
            if (other.IsCollection)
            {
                LinksChanged = true;
                Session.RegisterLinkCollection(this);
                XPBaseCollection back = item.FindCollection(other.Name);
                if (back != null) back.RemoveFromAssociation(owner);
                return;
            }
            if (!ReferenceEquals(other.GetValue(item), owner)) return;
            other.SetValue(item, null);
            Session.ObjectChanged(item, other.Name, owner, null);
        }

        /// <summary>The other end of the association now points at the owner: the object joins the loaded collection.</summary>
        internal void AddFromAssociation(object item)
        {
            if (!loaded || items.Any(o => ReferenceEquals(o, item))) return;
            items.Add(item);
            if (IsManyToMany) LinksChanged = true;
            InvalidateView();
            OnListChanged(new ListChangedEventArgs(ListChangedType.ItemAdded, IndexOf(item)));
        }

        internal void RemoveFromAssociation(object item)
        {
            if (!loaded) return;
            int index = IndexOf(item);
            if (items.RemoveAll(o => ReferenceEquals(o, item)) == 0) return;
            if (IsManyToMany) LinksChanged = true;
            InvalidateView();
            OnListChanged(new ListChangedEventArgs(ListChangedType.ItemDeleted, index));
        }

        private void RaiseCollectionChanged(XPCollectionChangedType type, object changed)
        {
            XPCollectionChangedEventHandler handler = CollectionChanged;
            if (handler != null) handler(this, new XPCollectionChangedEventArgs(type, changed));
        }

        protected virtual void OnListChanged(ListChangedEventArgs e)
        {
            ListChangedEventHandler handler = ListChanged;
            if (handler != null) handler(this, e);
        }

        public void CopyTo(Array array, int index)
        {
            ((ICollection)View).CopyTo(array, index);
        }

        // ---- data binding

        public bool AllowNew { get { return objectType != null; } }
        public bool AllowEdit { get { return true; } }
        public bool AllowRemove { get { return true; } }
        public bool SupportsChangeNotification { get { return true; } }
        public bool SupportsSearching { get { return false; } }
        /// <summary>
        /// Sorting here comes only from the Sorting property. A bound control cannot sort through
        /// IBindingList, because SupportsSorting is false and ApplySort throws
        /// NotSupportedException, whereas XPO's collections support sorting through IBindingList.
        /// </summary>
        public bool SupportsSorting { get { return false; } }
        public bool IsSorted { get { return false; } }
        public PropertyDescriptor SortProperty { get { return null; } }
        public ListSortDirection SortDirection { get { return ListSortDirection.Ascending; } }
        public bool IsReadOnly { get { return false; } }
        public bool IsFixedSize { get { return false; } }
        public bool IsSynchronized { get { return false; } }
        public object SyncRoot { get { return this; } }

        /// <summary>Creates a new object of the collection's class in its session and adds it.</summary>
        public object AddNew()
        {
            PersistentBase created = ObjectClassInfo.CreateNewObject(Session) as PersistentBase;
            Add(created);
            return created;
        }

        void IBindingList.AddIndex(PropertyDescriptor property) { }
        void IBindingList.ApplySort(PropertyDescriptor property, ListSortDirection direction) { throw new NotSupportedException(); }
        int IBindingList.Find(PropertyDescriptor property, object key) { throw new NotSupportedException(); }
        void IBindingList.RemoveIndex(PropertyDescriptor property) { }
        void IBindingList.RemoveSort() { }
        int IList.Add(object value) { return Add(value); }
        void IList.Clear() { foreach (object o in View.ToList()) Remove(o); }
        void IList.Insert(int index, object value) { Add(value); }
        void IList.RemoveAt(int index) { Remove(View[index]); }

        /// <summary>
        /// The properties bound controls show: those DisplayableProperties names (paths such as
        /// "Asset.Name" and "This", the object itself, included), or else the class's members and "This".
        /// </summary>
        public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
        {
            if (listAccessors != null && listAccessors.Length > 0)
                return TypeDescriptor.GetProperties(listAccessors[listAccessors.Length - 1].PropertyType);
            if (objectType == null) return new PropertyDescriptorCollection(null);
            PropertyDescriptorCollection own = TypeDescriptor.GetProperties(objectType);
            IEnumerable<string> names = string.IsNullOrEmpty(DisplayableProperties)
                ? new[] { "This" }.Concat(ObjectClassInfo.Members.Where(m => m.IsPublic).Select(m => m.Name))
                : DisplayableProperties.Split(';').Select(n => n.Trim()).Where(n => n.Length > 0);
            return new PropertyDescriptorCollection(names.Select(n => own[n] ?? new MemberPathDescriptor(Session, objectType, n)).ToArray());
        }

        /// <summary>A read-only property of the object found by a path ("Asset.Name"), or the object itself ("This").</summary>
        private sealed class MemberPathDescriptor : PropertyDescriptor
        {
            private readonly Session session;
            private readonly Type componentType;
            private readonly Type propertyType;

            public MemberPathDescriptor(Session session, Type componentType, string path) : base(path, null)
            {
                this.session = session;
                this.componentType = componentType;
                propertyType = componentType;
                if (path == "This") return;
                foreach (string part in path.Split('.'))
                {
                    XPClassInfo classInfo = session.Dictionary.QueryClassInfo(propertyType);
                    XPMemberInfo member = classInfo == null ? null : classInfo.FindMember(part);
                    PropertyDescriptor step = member != null ? null : TypeDescriptor.GetProperties(propertyType)[part];
                    propertyType = member != null ? member.MemberType : step != null ? step.PropertyType : typeof(object);
                }
            }

            public override Type ComponentType { get { return componentType; } }
            public override Type PropertyType { get { return propertyType; } }
            public override bool IsReadOnly { get { return true; } }
            public override bool CanResetValue(object component) { return false; }
            public override void ResetValue(object component) { }
            public override void SetValue(object component, object value) { throw new NotSupportedException(); }
            public override bool ShouldSerializeValue(object component) { return false; }

            public override object GetValue(object component)
            {
                return Name == "This" ? component : new XpoCriteriaEvaluator(session).Evaluate(component, new OperandProperty(Name));
            }
        }

        public string GetListName(PropertyDescriptor[] listAccessors)
        {
            return objectType == null ? string.Empty : objectType.Name;
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class XPCollection : XPBaseCollection
    {
        public XPCollection() { }
        public XPCollection(IContainer container) { if (container != null) container.Add(this); }
        public XPCollection(Session session, Type objectType) : base(session, objectType, null, null) { }
        public XPCollection(Session session, Type objectType, CriteriaOperator theCriteria, params SortProperty[] sortProperties)
            : base(session, objectType, theCriteria, sortProperties) { }
        public XPCollection(Session session, object theOwner, XPMemberInfo refProperty) : base(session, theOwner, refProperty) { }
        public XPCollection(XPBaseCollection originalCollection, CriteriaOperator filter) : base(originalCollection, filter, false) { }
    }

    public class XPCollection<T> : XPBaseCollection, IList<T>
    {
        public XPCollection() : this((Session)null) { }
        public XPCollection(Session session) : base(session, typeof(T), null, null) { }

        public XPCollection(Session session, bool loadingEnabled) : base(session, typeof(T), null, null)
        {
            LoadingEnabled = loadingEnabled;
        }

        public XPCollection(Session session, CriteriaOperator theCriteria, params SortProperty[] sortProperties)
            : base(session, typeof(T), theCriteria, sortProperties) { }

        public XPCollection(PersistentCriteriaEvaluationBehavior criteriaEvaluationBehavior, Session session, CriteriaOperator condition)
            : base(session, typeof(T), condition, null)
        {
            CriteriaEvaluationBehavior = criteriaEvaluationBehavior;
        }

        public XPCollection(Session session, object theOwner, XPMemberInfo refProperty) : base(session, theOwner, refProperty) { }

        public XPCollection(XPBaseCollection originalCollection, CriteriaOperator filter) : base(originalCollection, filter, false) { }

        public XPCollection(XPBaseCollection originalCollection, CriteriaOperator filter, bool caseSensitive)
            : base(originalCollection, filter, caseSensitive) { }

        public new T this[int index]
        {
            get { return (T)base[index]; }
            set { throw new NotSupportedException(); }
        }

        public new T Lookup(object key)
        {
            return (T)base.Lookup(key);
        }

        public void Add(T newObject)
        {
            base.Add(newObject);
        }

        public bool Remove(T theObject)
        {
            if (!Contains(theObject)) return false;
            base.Remove(theObject);
            return true;
        }

        public bool Contains(T item)
        {
            return base.Contains(item);
        }

        public int IndexOf(T item)
        {
            return base.IndexOf(item);
        }

        public void CopyTo(T[] array, int arrayIndex)
        {
            foreach (T item in this) array[arrayIndex++] = item;
        }

        public new IEnumerator<T> GetEnumerator()
        {
            foreach (object o in (IEnumerable)this) yield return (T)o;
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return base.GetEnumerator();
        }

        void IList<T>.Insert(int index, T item) { Add(item); }
        void IList<T>.RemoveAt(int index) { base.Remove(base[index]); }
        void ICollection<T>.Clear() { foreach (T item in this.ToList()) Remove(item); }
        bool ICollection<T>.IsReadOnly { get { return false; } }
    }
}
