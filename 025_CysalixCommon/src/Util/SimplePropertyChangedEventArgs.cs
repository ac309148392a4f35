/*
 * Event data for a change to one property of type T, holding its name and its values before and
 * after the change; all three are fixed at construction and read-only.
 */
using System;

namespace Cysalix.Common.Util
{
    /// <summary>
    /// Names the changed property and carries its value before and after the change.
    /// </summary>
    public class SimplePropertyChangedEventArgs<T> : EventArgs
    {
        private readonly string propertyName;
        private readonly T oldValue;
        private readonly T newValue;

        /// <summary>
        /// No checks are made: a null name or two equal values are stored as given.
        /// </summary>
        public SimplePropertyChangedEventArgs(string propertyName, T oldValue, T newValue)
        {
            this.propertyName = propertyName;
            this.oldValue = oldValue;
            this.newValue = newValue;
        }

        public string PropertyName
        {
            get { return propertyName; }
        }

        public T OldValue
        {
            get { return oldValue; }
        }

        public T NewValue
        {
            get { return newValue; }
        }
    }
}
