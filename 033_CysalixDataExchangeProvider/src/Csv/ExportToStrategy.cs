using System.Data;
using System.IO;
using Cysalix.Common.Util;
using Cysalix.DataExchange.Core;

namespace Cysalix.DataExchange.Provider.Csv
{
    /// <summary>
    /// Data Exporting Strategy for csv files
    /// </summary>
    public class ExportToStrategy : IDataContainerExchangeStrategy
    {
        private readonly DataContainer _dataContainer;

        private string _targetFolderPath;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="targetFolderPath">Folder path under which all the csv files will be created</param>
        public ExportToStrategy(string targetFolderPath)
        {
            // A null or empty folder fails at construction rather than at export time.
            if (string.IsNullOrEmpty(targetFolderPath))
            {
                throw new CException("File path can not be empty");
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
                // One file is written per table, named after the table, for example table "Poles"
                // becomes "Poles.csv" in the target folder. Characters that are invalid in a path
                // make Path.Combine throw.
                var filePath = Path.Combine(_targetFolderPath, dt.TableName + Constants.SURFIX);
                CsvFileHelper.WriteToFile(filePath, dt);
            }
        }
    }
}
