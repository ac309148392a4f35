/*
 * Caches file icons in two ImageLists keyed by lowercased path and keeps one type name per
 * extension, behind a single lazily created shared instance. GetIcon reads both sizes, falls back
 * to the file's associated icon, fills the caches and records the type name; GetFileTypeName
 * relies on GetIcon to fill in any extension it has not seen.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

namespace MyData.Components.Attachments
{
    internal class AttachmentIconManager
    {
        #region Singleton pattern
        // Use Singleton pattern
        private static AttachmentIconManager instance;
        public static AttachmentIconManager Instance
        {
            get
            {
                // Built on first access; the constructor is private, so this is the only way to
                // get an instance.
                if (instance == null)
                    instance = new AttachmentIconManager();

                return instance;
            }
        }
        #endregion Singleton pattern

        Dictionary<string, string> fileExtDictionary;

        internal ImageList smallIcons = new ImageList();
        internal ImageList largeIcons = new ImageList();

        private AttachmentIconManager()
        {
            smallIcons = new ImageList();
            largeIcons = new ImageList();
            // Only the large list is sized, to the system icon size; the small list keeps the
            // ImageList default size.
            largeIcons.ImageSize = SystemInformation.IconSize;
            fileExtDictionary = new Dictionary<string, string>();
        }

        public Image GetIcon(string filePath, IconSize iconSize)
        {
            if (string.IsNullOrEmpty(filePath) || !File.Exists(filePath))
                throw new FileNotFoundException("File does not exist");

            // ImageList keys compare without case, so this finds entries stored below under the
            // lowercased path.
            if(smallIcons.Images.ContainsKey(filePath))
                return iconSize == IconSize.ICON_SIZE_SMALL ? smallIcons.Images[filePath] : largeIcons.Images[filePath];

            string typeName;
            
            Icon icon = AttachmentIconReader.GetIconFile(filePath, IconSize.ICON_SIZE_LARGE, false, out typeName);
            // Both calls write typeName, so the name from the small-icon read is the one kept.
            Icon smallicon = AttachmentIconReader.GetIconFile(filePath, IconSize.ICON_SIZE_SMALL, false, out typeName);

            // Without the Windows shell (it returns nothing) the icon associated with the file
            // stands for both sizes, and the type is named after the extension as Explorer
            // names an unregistered one ("PDF File").
            if (icon == null || smallicon == null)
            {
                icon = smallicon = Icon.ExtractAssociatedIcon(filePath);
            }
            if (string.IsNullOrEmpty(typeName))
            {
                string extension = Path.GetExtension(filePath).TrimStart('.').ToUpperInvariant();
                typeName = extension.Length == 0 ? "File" : extension + " File";
            }

            smallIcons.Images.Add(filePath.ToLower(), smallicon);
            largeIcons.Images.Add(filePath.ToLower(), icon);

            string ext = Path.GetExtension(filePath).ToLower();

            // The first type name seen for an extension is kept; later files with the same
            // extension never replace it.
            if (!fileExtDictionary.ContainsKey(ext))
                fileExtDictionary.Add(ext, typeName);

            return iconSize == IconSize.ICON_SIZE_LARGE ? largeIcons.Images[filePath.ToLower()] : smallIcons.Images[filePath.ToLower()];
        }

        public string GetFileTypeName(string filePath)
        {
            string ext = Path.GetExtension(filePath).ToLower();

            if (!fileExtDictionary.ContainsKey(ext))
                GetIcon(filePath, IconSize.ICON_SIZE_LARGE);

            // The key now exists, because a missing file makes GetIcon throw before this lookup.
            return fileExtDictionary[ext];
        }
    }
}
