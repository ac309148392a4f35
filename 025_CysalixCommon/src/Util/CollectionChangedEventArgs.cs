/*
 * Carries one item and the kind of change made to a collection, for change handlers. ItemType
 * reports the generic type argument, not the item's runtime type.
 */
using System;

namespace Cysalix.Common.Util
{
    public class CollectionChangedEventArgs<T> : EventArgs
    {
        private readonly ActionType actionType;
        private readonly T item;

        public CollectionChangedEventArgs(ActionType actionType, T item)
        {
            this.actionType = actionType;
            this.item = item;
        }

        public ActionType ActionType
        {
            get { return actionType; }
        }

        public T Item
        {
            get { return item; }
        }

        public Type ItemType
        {
            get { return typeof(T); }
        }
    }
}
