using System.Data;
using System.IO;
using Cysalix.Common.Util;
using Cysalix.DataExchange.Core;

namespace Cysalix.DataExchange.Provider.MapInfo
{
    /// <summary>
    /// Data Exporting
    /// </summary>
    public class ExportToStrategy : IDataContainerExchangeStrategy
    {
        private readonly DataContainer _dataContainer;

        private string _targetFolderPath;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="targetFolderPath">Target folder path</param>
        /// <exception cref="CException"/>
        public ExportToStrategy(string targetFolderPath)
        {
            // A null or empty folder fails at construction rather than at export time.
            if (string.IsNullOrEmpty(targetFolderPath))
            {
                throw new CException("Folder path can not be empty");
            }

            _targetFolderPath = targetFolderPath;

            var ds = new DataSet();

            _dataContainer = new DataContainer(ds, true, Constants.DOMAIN_NAME);
        }

        /// <summary>
        /// Target folder path
        /// </summary>
        public string FolderPath
        {
            get { return _targetFolderPath; }
            // The setter does not repeat the constructor's empty check. The folder used is
            // whatever value this holds when PostExchange runs.
            set { _targetFolderPath = value; }
        }

        /// <summary>
        /// Data container
        /// </summary>
        public IDataContainer DataContainer
        {
            get { return _dataContainer; }
        }

        /// <summary>
        /// Will Be Invoked before meta model mapping 
        /// </summary>
        /// <param name="mappingDetails">Metamodel mapping parameter details</param>
        public void PreExchange(MappingDetails mappingDetails)
        {
            //Do Nothing
        }

        /// <summary>
        /// Will Be Invoked after Meta Model Mapping
        /// </summary>
        /// <param name="mappingDetails">Metamodel mapping parameter details</param>
        public void PostExchange(MappingDetails mappingDetails)
        {
            var ds = _dataContainer.DataSet;
            foreach (DataTable dt in ds.Tables)
            {
                // One table file is written per table, for example "Poles" becomes "Poles.tab".
                // Each processor is closed before the next table is written.
                var filePath = Path.Combine(_targetFolderPath, dt.TableName + Constants.SURFIX);
                MapInfoFileHelper.WriteTo(filePath, dt);
            }
        }
    }
}
