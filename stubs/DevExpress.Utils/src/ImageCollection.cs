// Stand-in for DevExpress.Utils.ImageCollection (a component holding a keyed list of images) and
// ImageCollectionStreamer (the images as a designer stores them in a resource).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    /// <summary>The images of an ImageCollection, each with an optional key.</summary>
    public class Images : IEnumerable<Image>
    {
        private readonly List<Image> images = new List<Image>();
        private readonly List<string> keys = new List<string>();
        private readonly ImageCollection owner;

        internal Images(ImageCollection owner)
        {
            this.owner = owner;
        }

        public int Count { get { return images.Count; } }

        public Image this[int index]
        {
            get { return index >= 0 && index < images.Count ? images[index] : null; }
        }

        public Image this[string key]
        {
            get { return this[IndexOfKey(key)]; }
        }

        public int Add(Image image)
        {
            return Add(null, image);
        }

        public int Add(string key, Image image)
        {
            images.Add(image);
            keys.Add(key);
            owner.OnChanged();
            return images.Count - 1;
        }

        public void AddRange(IEnumerable<Image> range)
        {
            foreach (var image in range) Add(image);
        }

        /// <summary>Names image <paramref name="index"/>; a designer names images its stream holds, so a
        /// missing one is held by a blank placeholder of the collection's size.</summary>
        public void SetKeyName(int index, string name)
        {
            while (images.Count <= index) Add(new Bitmap(Math.Max(1, owner.ImageSize.Width), Math.Max(1, owner.ImageSize.Height)));
            keys[index] = name;
        }

        public int IndexOfKey(string key)
        {
            if (key == null) return -1;
            for (int i = 0; i < keys.Count; i++)
                if (string.Equals(keys[i], key, StringComparison.OrdinalIgnoreCase)) return i;
            return -1;
        }

        public bool ContainsKey(string key)
        {
            return IndexOfKey(key) >= 0;
        }

        public int IndexOf(Image image)
        {
            return images.IndexOf(image);
        }

        public void RemoveAt(int index)
        {
            images.RemoveAt(index);
            keys.RemoveAt(index);
            owner.OnChanged();
        }

        public void Clear()
        {
            images.Clear();
            keys.Clear();
            owner.OnChanged();
        }

        public IEnumerator<Image> GetEnumerator() { return images.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>The images of a collection in the form a designer keeps them in a .resx.</summary>
    [Serializable]
    public class ImageCollectionStreamer
    {
        public ImageCollectionStreamer() { Images = new List<Image>(); }

        public ImageCollectionStreamer(ImageCollection collection) : this()
        {
            if (collection != null) Images.AddRange(collection.Images);
        }

        public List<Image> Images { get; private set; }
    }

    [ToolboxItem(true)]
    public class ImageCollection : Component, ISupportInitialize
    {
        private Size imageSize = new Size(16, 16);
        private ImageList imageList;

        public ImageCollection()
        {
            Images = new Images(this);
        }

        public ImageCollection(IContainer container) : this()
        {
            if (container != null) container.Add(this);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Images Images { get; private set; }

        public Size ImageSize
        {
            get { return imageSize; }
            set { imageSize = value; OnChanged(); }
        }

        public Color TransparentColor { get; set; }

        public ImageCollectionStreamer ImageStream
        {
            get { return new ImageCollectionStreamer(this); }
            set
            {
                Images.Clear();
                if (value != null) Images.AddRange(value.Images);
            }
        }

        public event EventHandler Changed;

        internal void OnChanged()
        {
            imageList = null;
            var handler = Changed;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        public void AddImage(Image image) { Images.Add(image); }

        public void AddImage(Image image, string key) { Images.Add(key, image); }

        /// <summary>Image <paramref name="index"/> of an ImageCollection or ImageList, or null.</summary>
        public static Image GetImageListImage(object images, int index)
        {
            var collection = images as ImageCollection;
            if (collection != null) return collection.Images[index];
            var list = images as ImageList;
            return list != null && index >= 0 && index < list.Images.Count ? list.Images[index] : null;
        }

        public void BeginInit() { }

        public void EndInit() { }
    }
}
