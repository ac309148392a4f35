using System.Linq;
using System.Windows.Forms;
using System.Xml.Schema;

namespace MyData.ServiceTool.GenerateExtensionXml
{
    /// <summary>
    /// Coordinates the extension view model with the loaders and writes the result through Save.
    /// </summary>
    interface IGenerateExtensionXmlPresenter
    {
        ExtensionXmlViewModel ViewModel
        {
            get;
        }

        /// <summary>
        /// Writes the current view model to the file for the named category.
        /// </summary>
        void Save(string filename, string categoryName);

        /// <summary>
        /// Filter text for the open-file dialog, taken from the active loader.
        /// </summary>
        string LoadFileFilter
        {
            get;
        }

        /// <summary>
        /// Preload additional fieldSchema object from a specified file
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="categoryName"></param>
        string Preload(string filename, string categoryName);

        /// <summary>
        /// Load fieldSchema object from a specified file
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="categoryName"></param>
        string Load(string filename, string categoryName);
    }
}
