using System;
using FileHelpers;

namespace Cysalix.Integration.IRIS
{
    /// <summary>
    /// Export interface
    /// This is a utility class to simplify data export IRIS format
    /// </summary>
    public class DataExchange
    {
        /// <summary>
        /// Output to IRIS format file
        /// </summary>
        /// <typeparam name="T">Has to be derived from IrisNode</typeparam>
        /// <param name="filepath">Path of the export file</param>
        /// <param name="nodes">Array contains all the nodes to be exported</param>
        public static void Export<T>(string filepath, T[] nodes) where T : IrisNode
        {
            // A null nodes argument is rejected before the path is checked. An empty array still
            // writes a file, with no records in it.
            if (nodes == null)
            {
                throw new ArgumentNullException("nodes");
            }
            if (String.IsNullOrEmpty(filepath))
            {
                throw new ArgumentException("File path cannot be empty.", "filepath");
            }
            // The whole array is written to the path in one call, replacing any existing file.
            FileHelperEngine<T> engine = new FileHelperEngine<T>();
            engine.WriteFile(filepath, nodes);
        }
    }
}
