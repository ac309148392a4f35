/*
 * An XPO collection that also tells DevExpress designers and editors which field names to show for
 * its items. GetFieldDisplayName returns null for framework members, for names ending in listed
 * suffixes and for a fixed list of exact names. Any other field has its member path resolved
 * against the item class metadata captured at construction, and its display name or plain name is
 * returned.
 */
using System;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Data;
using DevExpress.Xpo.Metadata;

namespace MyData.MyWork.Entity
{
    public class WMXPCollection<T> : XPCollection<T>, IDisplayNameProvider
    {
        readonly XPClassInfo classInfo;

        public WMXPCollection(PersistentCriteriaEvaluationBehavior behavior, UnitOfWork uow, CriteriaOperator co)
            : base(behavior, uow, co)
        {
            // The class metadata of T, taken once here and used as the start of every path lookup.
            classInfo = base.GetObjectClassInfo();
        }

        #region IDisplayNameProvider Members

        string IDisplayNameProvider.GetFieldDisplayName(string[] fieldAccessors)
        {
            // Only the last part of the path is tested, so a nested field is shown or hidden by
            // its own name alone.
            string propertyName = fieldAccessors[fieldAccessors.Length - 1];
            if (string.IsNullOrEmpty(propertyName))
                return null;

            // EndsWith also matches longer names with these endings, so "LastError" or
            // "CustomerOid" get null as well.
            if (propertyName.EndsWith("!")) return null;
            if (propertyName.EndsWith("!Key")) return null;
            if (propertyName.EndsWith("This")) return null;
            if (propertyName.EndsWith("Oid")) return null;
            if (propertyName.EndsWith("IsDirty")) return null;
            if (propertyName.EndsWith("IsPersistent")) return null;
            if (propertyName.EndsWith("Error")) return null;
            if (propertyName.EndsWith("ErrorMessages")) return null;
            if (propertyName.EndsWith("UniqueID")) return null; 
            if (propertyName.EndsWith("UniqueId")) return null;
            if (propertyName.EndsWith("IsValid")) return null;
            if (propertyName.EndsWith("UnitOfWork")) return null;


            #region "Custom Hide Fields"

            // These are exact matches, and a nested path ending in one of these names also gets
            // null, since only the last part is compared.
            if (propertyName == "IsCompleted") return null;            
            if (propertyName == "CreatedBy") return null;
            if (propertyName == "Inspector") return null;

            //Remove the CRM schedular items
            if (propertyName == "AllDayEvent") return null;
            if (propertyName == "EventDescription") return null;
            if (propertyName == "EventLabel") return null;
            if (propertyName == "EventLocation") return null;
            if (propertyName == "ReminderInfo") return null;
            if (propertyName == "ResourceID") return null;
            if (propertyName == "EventStart") return null;
            if (propertyName == "EventEnd") return null;
            if (propertyName == "EventSubject") return null;
            if (propertyName == "EventStatus") return null;
            if (propertyName == "EventType") return null;
            if (propertyName == "IsClosed") return null;
            if (propertyName == "AssetCategory") return null;
            if (propertyName == "CoreAssetItem") return null;
            if (propertyName == "CreatedBy") return null;



            #endregion

            return GetDisplayName(fieldAccessors);
        }

        /// <summary>
        /// A fixed name shown for the data source, whatever T is.
        /// </summary>
        string IDisplayNameProvider.GetDataSourceDisplayName()
        {
            return "bindingSource";
        }

        private string GetDisplayName(string[] fieldAccessors)
        {
            // Walks the path one accessor at a time. Each member before the last moves the lookup
            // into its collection element type or its referenced type, and the final member
            // supplies the name. For a reference property followed by a field, the field is looked
            // up in the referenced class.
            XPClassInfo classInfo = this.classInfo;
            for (int i = 0; i < fieldAccessors.Length; i++)
            {
                XPMemberInfo member = classInfo.FindMember(fieldAccessors[i]);
                // An accessor that is not a known member is returned as written.
                if (member == null)
                    return fieldAccessors[i];
                if (i != fieldAccessors.Length - 1)
                    classInfo = member.IsCollection ? member.CollectionElementType : member.ReferenceType;
                else
                {
                    // An empty DisplayName falls back to the member name.
                    if (string.IsNullOrEmpty(member.DisplayName))
                        return member.Name;
                    else
                        return member.DisplayName;
                }
            }
            return fieldAccessors[0];
        }

        #endregion
    }
}
