/*
 * Holds file filter settings: a filter string and index, extension and description arrays, and a
 * read-only regex form of the extensions.
 */
using System.Windows.Forms;

namespace MyData.Components.Attachments
{
    public interface IAttachmentFileFilter
    {
        string FileFilter { get; set; }

        int FileFilterIndex { get; set; }

        string[] FileFilterExtensions { get; set; }

        string[] FileFilterDescriptions { get; set; }

        string[] FileFilterExtensionsInRegexForm { get; }
    }
}
