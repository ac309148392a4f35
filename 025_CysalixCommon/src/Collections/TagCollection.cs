using System.Collections.Generic;
using System.Linq;

namespace Cysalix.Common.Collections
{
    /// <summary>
    /// Items filed under named tags; an item may carry several tags and a tag several items.
    /// </summary>
    public class TagCollection<T>
    {
        private readonly Dictionary<string, List<T>> itemsByTag = new Dictionary<string, List<T>>();

        public void AddItem(string tag, T item)
        {
            List<T> items;
            if (!itemsByTag.TryGetValue(tag, out items))
            {
                items = new List<T>();
                itemsByTag.Add(tag, items);
            }

            if (!items.Contains(item))
                items.Add(item);
        }

        /// <summary>The items of the tag; empty when the tag is unknown.</summary>
        public IEnumerable<T> GetItems(string tag)
        {
            List<T> items;
            return tag != null && itemsByTag.TryGetValue(tag, out items) ? items.ToArray() : new T[0];
        }

        public IEnumerable<string> GetAllTags()
        {
            return itemsByTag.Keys.ToArray();
        }

        /// <summary>The tags the item carries; empty when it carries none.</summary>
        public string[] GetTags(T item)
        {
            return itemsByTag.Where(pair => pair.Value.Contains(item)).Select(pair => pair.Key).ToArray();
        }

        public bool HasTag(T item, string tag)
        {
            List<T> items;
            return tag != null && itemsByTag.TryGetValue(tag, out items) && items.Contains(item);
        }
    }
}
