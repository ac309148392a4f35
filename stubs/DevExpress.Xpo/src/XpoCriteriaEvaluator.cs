// Stand-in for the in-memory criteria evaluation of DevExpress XPO (DevExpress.Xpo): criteria on
// persistent objects read their members through the class metadata, compare persistent objects by
// class and key, and join other persistent classes ("[<Class>][...]") through the session.
using System;
using System.Collections;
using System.Linq;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.Xpo.Metadata;

namespace DevExpress.Xpo
{
    internal class XpoCriteriaEvaluator : CriteriaEvaluator
    {
        private readonly Session session;

        /// <summary>Text compares without case by default, as the product's SQL Server database does.</summary>
        public XpoCriteriaEvaluator(Session session, bool caseSensitive = false) : base(caseSensitive)
        {
            this.session = session;
        }

        protected override object GetMemberValue(object target, string name)
        {
            var persistent = target as PersistentBase;
            if (persistent != null)
            {
                XPMemberInfo member = persistent.ClassInfo.FindMember(name);
                if (member != null) return member.GetValue(persistent);
            }
            return base.GetMemberValue(target, name);
        }

        protected override IEnumerable GetJoinObjects(string typeName, Context context)
        {
            Type type = AppDomain.CurrentDomain.GetAssemblies()
                .SelectMany(Session.LoadableTypes)
                .FirstOrDefault(t => typeof(PersistentBase).IsAssignableFrom(t) && (t.FullName == typeName || t.Name == typeName));
            if (type == null) throw new ArgumentException("No persistent class '" + typeName + "'.");
            return session.Query(session.GetClassInfo(type), null, false, null, 0);
        }

        /// <summary>A stored persistent object compares by its class hierarchy and key; a new one by itself.</summary>
        protected override object Normalize(object value)
        {
            var persistent = value as PersistentBase;
            if (persistent == null || persistent.Session.IsNewObject(persistent)) return value;
            return Tuple.Create(persistent.ClassInfo.IdClass.ClassType, persistent.Session.KeyOf(persistent));
        }
    }
}
