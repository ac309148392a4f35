// Stand-in for the persistent base classes of DevExpress XPO (DevExpress.Xpo): PersistentBase,
// XPBaseObject, XPCustomObject, XPObject and XPLiteObject. An object belongs to one session; its
// property setters report changes to it, its association collections come from GetCollection, and
// Save, Delete and Reload go through the session.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.Xpo.Metadata;

namespace DevExpress.Xpo
{
    public interface IXPSimpleObject
    {
        Session Session { get; }
        XPClassInfo ClassInfo { get; }
    }

    public interface IXPObject : IXPSimpleObject
    {
    }

    [NonPersistent]
    [TypeDescriptionProvider(typeof(PersistentTypeDescriptionProvider))]
    public abstract class PersistentBase : IXPObject, INotifyPropertyChanged
    {
        private readonly Session session;
        private readonly Dictionary<string, object> propertyValues = new Dictionary<string, object>();
        private readonly Dictionary<string, XPBaseCollection> collections = new Dictionary<string, XPBaseCollection>();
        internal bool loading;
        internal bool deleted;

        protected PersistentBase() : this(null) { }

        protected PersistentBase(Session session)
        {
            this.session = session ?? Session.DefaultSession;
            // Objects the session reads from its store are filled and announced by the session;
            // objects the code creates are new and initialised here.
            if (!this.session.TakeLoadingMark(this))
            {
                this.session.RegisterNewObject(this);
                AfterConstruction();
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public Session Session { get { return session; } }

        public XPClassInfo ClassInfo { get { return session.GetClassInfo(GetType()); } }

        /// <summary>True while the session fills the object with stored values.</summary>
        public bool IsLoading { get { return loading; } }

        public bool IsDeleted { get { return deleted; } }

        public object This { get { return this; } }

        /// <summary>Runs once for each object the code creates (not for objects read from the store).</summary>
        public virtual void AfterConstruction() { }

        protected virtual void OnLoaded() { }
        protected virtual void OnSaving() { }
        protected virtual void OnSaved() { }

        internal void CallOnLoaded() { OnLoaded(); }
        internal void CallOnSaving() { OnSaving(); }
        internal void CallOnSaved() { OnSaved(); }

        /// <summary>Reports a changed member: the session marks the object to save and keeps associations both ways.</summary>
        protected virtual void OnChanged(string propertyName, object oldValue, object newValue)
        {
            if (loading) return;
            session.ObjectChanged(this, propertyName, oldValue, newValue);
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }

        protected void OnChanged(string propertyName)
        {
            OnChanged(propertyName, null, null);
        }

        protected bool SetPropertyValue<T>(string propertyName, ref T propertyValueHolder, T newValue)
        {
            if (Equals(propertyValueHolder, newValue)) return false;
            T oldValue = propertyValueHolder;
            propertyValueHolder = newValue;
            OnChanged(propertyName, oldValue, newValue);
            return true;
        }

        /// <summary>Sets a value that the object keeps for the property itself (read back by GetPropertyValue).</summary>
        protected bool SetPropertyValue(string propertyName, object newValue)
        {
            object oldValue = GetPropertyValue(propertyName);
            if (Equals(oldValue, newValue)) return false;
            propertyValues[propertyName] = newValue;
            OnChanged(propertyName, oldValue, newValue);
            return true;
        }

        protected bool SetPropertyValue<T>(string propertyName, T newValue)
        {
            return SetPropertyValue(propertyName, (object)newValue);
        }

        protected object GetPropertyValue(string propertyName)
        {
            object value;
            return propertyValues.TryGetValue(propertyName, out value) ? value : null;
        }

        protected T GetPropertyValue<T>(string propertyName)
        {
            object value = GetPropertyValue(propertyName);
            return value == null ? default(T) : (T)value;
        }

        /// <summary>The collection of an association member: the objects whose other end points at this one.</summary>
        protected XPCollection<T> GetCollection<T>(string propertyName)
        {
            return (XPCollection<T>)GetAssociationCollection(propertyName, () => new XPCollection<T>(session, this, ClassInfo.GetMember(propertyName)));
        }

        protected XPCollection GetCollection(string propertyName)
        {
            return (XPCollection)GetAssociationCollection(propertyName, () => new XPCollection(session, this, ClassInfo.GetMember(propertyName)));
        }

        private XPBaseCollection GetAssociationCollection(string propertyName, Func<XPBaseCollection> create)
        {
            XPBaseCollection collection;
            if (!collections.TryGetValue(propertyName, out collection)) collections[propertyName] = collection = create();
            return collection;
        }

        /// <summary>The association collection of the member when the code has already asked for it.</summary>
        internal XPBaseCollection FindCollection(string propertyName)
        {
            XPBaseCollection collection;
            return collections.TryGetValue(propertyName, out collection) ? collection : null;
        }

        internal XPBaseCollection CollectionOf(XPMemberInfo member)
        {
            return FindCollection(member.Name) ?? member.GetValue(this) as XPBaseCollection;
        }

        internal IEnumerable<XPBaseCollection> Collections { get { return collections.Values; } }

        /// <summary>Evaluates the PersistentAlias expression of the member on this object.</summary>
        protected object EvaluateAlias(string memberName)
        {
            XPMemberInfo member = ClassInfo.GetMember(memberName);
            return session.EvaluateOn(this, CriteriaOperator.Parse(member.AliasExpression ?? memberName));
        }

        /// <summary>Sets a member; given a list, an association collection takes its objects in place of its own.</summary>
        public void SetMemberValue(string propertyName, object newValue)
        {
            XPMemberInfo member = ClassInfo.GetMember(propertyName);
            XPBaseCollection collection = member.IsCollection ? CollectionOf(member) : null;
            if (collection == null)
            {
                member.SetValue(this, newValue);
                return;
            }
            var wanted = ((newValue as System.Collections.IEnumerable) ?? new object[0]).Cast<object>().ToList();
            foreach (object item in collection.Cast<object>().Where(o => !wanted.Contains(o)).ToList()) collection.Remove(item);
            foreach (object item in wanted) collection.Add(item);
        }

        public virtual void Save()
        {
            session.Save(this);
        }

        public virtual void Delete()
        {
            session.Delete(this);
        }

        public virtual void Reload()
        {
            session.Reload(this);
        }
    }

    [NonPersistent]
    public abstract class XPBaseObject : PersistentBase, IEditableObject
    {
        /// <summary>Whether an edit ended by a bound control saves the object at once.</summary>
        public static bool AutoSaveOnEndEdit = true;

        protected XPBaseObject() { }
        protected XPBaseObject(Session session) : base(session) { }

        void IEditableObject.BeginEdit() { }

        void IEditableObject.CancelEdit() { }

        void IEditableObject.EndEdit()
        {
            if (AutoSaveOnEndEdit) Save();
        }
    }

    [NonPersistent]
    public abstract class XPCustomObject : XPBaseObject
    {
        protected XPCustomObject() { }
        protected XPCustomObject(Session session) : base(session) { }
    }

    /// <summary>A persistent object with an integer key (Oid) that the store assigns on the first save; -1 until then.</summary>
    [NonPersistent]
    public abstract class XPObject : XPCustomObject
    {
        private int oid = -1;

        protected XPObject() { }
        protected XPObject(Session session) : base(session) { }

        [Key(true), Persistent("OID")]
        public int Oid
        {
            get { return oid; }
            private set { oid = value; }
        }
    }

    /// <summary>A persistent object without optimistic locking.</summary>
    [NonPersistent]
    public abstract class XPLiteObject : XPBaseObject
    {
        protected XPLiteObject() { }
        protected XPLiteObject(Session session) : base(session) { }
    }
}
