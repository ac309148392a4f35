// Stand-in for DevExpress.XtraLayout.Utils: the padding of layout items, their visibility and the
// collection that groups keep their items in.
using System;
using System.Collections.ObjectModel;

namespace DevExpress.XtraLayout.Utils
{
    /// <summary>Space inside an item or group, in the order left, right, top, bottom.</summary>
    public struct Padding
    {
        public Padding(int all) : this(all, all, all, all) { }

        public Padding(int left, int right, int top, int bottom)
        {
            Left = left;
            Right = right;
            Top = top;
            Bottom = bottom;
        }

        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
        public int Height { get { return Top + Bottom; } }
    }

    public enum LayoutVisibility { Always, Never, OnlyInCustomization }

    public static class LayoutVisibilityConvertor
    {
        public static LayoutVisibility FromBoolean(bool visible)
        {
            return visible ? LayoutVisibility.Always : LayoutVisibility.Never;
        }

        public static bool ToBoolean(LayoutVisibility visibility)
        {
            return visibility == LayoutVisibility.Always;
        }
    }

    /// <summary>The items of a group (or the pages of a tabbed group); it tells its owner of each change.</summary>
    public class BaseItemCollection : Collection<BaseLayoutItem>
    {
        private readonly BaseLayoutItem container;

        public BaseItemCollection() { }

        internal BaseItemCollection(BaseLayoutItem container)
        {
            this.container = container;
        }

        public void AddRange(BaseLayoutItem[] items)
        {
            foreach (var item in items)
                Add(item);
        }

        protected override void InsertItem(int index, BaseLayoutItem item)
        {
            if (container != null && item.Container != null && item.Container != container)
                item.Container.RemoveChild(item);
            if (Contains(item))
                return;
            base.InsertItem(index, item);
            if (container != null)
            {
                item.Container = container;
                container.ChildrenChanged();
            }
        }

        protected override void RemoveItem(int index)
        {
            var item = this[index];
            base.RemoveItem(index);
            if (container != null)
            {
                if (item.Container == container)
                    item.Container = null;
                container.ChildrenChanged();
            }
        }

        protected override void ClearItems()
        {
            while (Count > 0)
                RemoveItem(Count - 1);
        }
    }
}
