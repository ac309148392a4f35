using System;
using DevExpress.Xpo;

namespace myDataWebService.Audit
{
    /// <summary>
    /// What a web-service call did to an asset record.
    /// </summary>
    public enum ActionType
    {
        Insert,
        Update,
        Dispose
    }

    /// <summary>
    /// The audit trail of one insert, update or disposal made through the web service: who, when,
    /// which record of which category table. Created in the caller's unit of work and stored when
    /// that unit of work is committed.
    /// </summary>
    public class Action : XPObject
    {
        private string user;
        private ActionType actionType;
        private DateTime actionTime;
        private int assetInternalId;
        private string categoryTableName;

        public Action(Session session) : base(session)
        {
        }

        public string User
        {
            get { return user; }
            set { SetPropertyValue("User", ref user, value); }
        }

        public ActionType ActionType
        {
            get { return actionType; }
            set { SetPropertyValue("ActionType", ref actionType, value); }
        }

        public DateTime ActionTime
        {
            get { return actionTime; }
            set { SetPropertyValue("ActionTime", ref actionTime, value); }
        }

        public int AssetInternalId
        {
            get { return assetInternalId; }
            set { SetPropertyValue("AssetInternalId", ref assetInternalId, value); }
        }

        public string CategoryTableName
        {
            get { return categoryTableName; }
            set { SetPropertyValue("CategoryTableName", ref categoryTableName, value); }
        }

        [Association("Action-ActionData")]
        public XPCollection<ActionData> Data
        {
            get { return GetCollection<ActionData>("Data"); }
        }
    }

    /// <summary>
    /// One field changed by an audited action, with its value before and after.
    /// </summary>
    public class ActionData : XPObject
    {
        private Action action;
        private string fieldName;
        private object oldValue;
        private object newValue;

        public ActionData(Session session, Action action) : base(session)
        {
            Action = action;
        }

        [Association("Action-ActionData")]
        public Action Action
        {
            get { return action; }
            set { SetPropertyValue("Action", ref action, value); }
        }

        public string FieldName
        {
            get { return fieldName; }
            set { SetPropertyValue("FieldName", ref fieldName, value); }
        }

        public object OldValue
        {
            get { return oldValue; }
            set { SetPropertyValue("OldValue", ref oldValue, value); }
        }

        public object NewValue
        {
            get { return newValue; }
            set { SetPropertyValue("NewValue", ref newValue, value); }
        }
    }
}
