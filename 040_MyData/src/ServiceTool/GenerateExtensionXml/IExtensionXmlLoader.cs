using System.Linq;
using System.Xml.Schema;
using System.Windows.Forms;

namespace MyData.ServiceTool.GenerateExtensionXml
{
    /// <summary>
    /// One implementation per source file type; FileFilter tells the file dialog which files suit
    /// it.
    /// </summary>
    interface IExtensionXmlLoader
    {
        /// <summary>
        /// A filter of file type applicable to the current loader object
        /// </summary>
        string FileFilter
        {
            get;
        }

        /// <summary>
        /// Preload and/or append to the viewmodel object
        /// no viewmodel changes are reflected to underlying ui unless
        /// Load method is called afterwards
        /// </summary>
        /// <param name="filename">may depend on file type, in the case of folder path, 
        /// type can be any identifier to specify the selection of source. </param>
        /// <returns>returns the outcome of loading.</returns>
        string Preload(string filename, string categoryName);

        /// <summary>
        /// completely update vieemodel with the data coming from filename. 
        /// viewmodel is update regardless of whether preload have been called beforehand
        /// </summary>
        /// <param name="filename"></param>
        /// <returns>returns the outcome of loading.</returns>
        string Load(string filename, string categoryName, ExtensionXmlViewModel viewModel);
    }    
}
