/*
 * Records one change to a field: the parent name, parent id and field name identify what changed
 * and are fixed at construction, while the new value, comments and change date can be set
 * afterwards.
 */
using System;

namespace MyData.Components.FieldTracker.Data
{
    public class FieldTracker
    {
        private readonly string parentName;
        private readonly int parentUniqueId;
        private readonly string fieldName;

        private string changedValue;
        private string comments;
        /// <summary>
        /// Stays default(DateTime), which is DateTime.MinValue, until ChangeDate is set.
        /// </summary>
        private DateTime changeDate;

        /// <summary>
        /// Rejects a null or empty name and any id of zero or below with ArgumentException, so
        /// every constructed tracker has a complete identity; for example, parentUniqueId 0 throws.
        /// </summary>
        public FieldTracker(string parentName, int parentUniqueId, string fieldName)
        {
            if (string.IsNullOrEmpty(parentName)) throw new ArgumentException("Can not be empty.", "parentName");
            if (string.IsNullOrEmpty(fieldName)) throw new ArgumentException("Can not be empty.", "fieldName");
            if (parentUniqueId <= 0) throw new ArgumentException("Can not be zero or negative number.", "parentUniqueId");

            this.parentName = parentName;
            this.parentUniqueId = parentUniqueId;
            this.fieldName = fieldName;
        }

        public string ParentName
        {
            get { return parentName; }
        }

        public int ParentUniqueId
        {
            get { return parentUniqueId; }
        }

        public string FieldName
        {
            get { return fieldName; }
        }

        public string Comments
        {
            get { return comments; }
            set { comments = value; }
        }

        public DateTime ChangeDate
        {
            get { return changeDate; }
            set { changeDate = value; }
        }

        public string ChangedValue
        {
            get { return changedValue; }
            set { changedValue = value; }
        }
    }
}
