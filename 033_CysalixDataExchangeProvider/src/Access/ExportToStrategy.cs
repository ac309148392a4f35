using System.Data;
using Cysalix.Common.Util;
using Cysalix.DataExchange.Core;

namespace Cysalix.DataExchange.Provider.Access
{
	/// <summary>
	/// Data Exporting Strategy for Access Database files
	/// </summary>
	public class ExportToStrategy : IDataContainerExchangeStrategy
	{
		private readonly DataContainer _dataContainer;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="targetFilePath">Path of the Access Database to be created</param>
		public ExportToStrategy(string targetFilePath)
		{
			// A null or empty path fails at construction rather than at export time.
			if (string.IsNullOrEmpty(targetFilePath))
			{
				throw new CException("File path can not be empty");
			}

			FilePath = targetFilePath;

			// The container starts with an empty data set; PostExchange writes whatever tables it
			// holds at that point.
			var ds = new DataSet();

			_dataContainer = new DataContainerFactory().Create(ds);
		}

		/// <summary>
		/// Target file path
		/// </summary>
		public string FilePath { get; private set; }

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
			var writeHelper = new OleDbWriteHelper();
			// The database is written only after mapping, and the whole file at FilePath is
			// replaced.
			writeHelper.CreateDatabase(FilePath, ds);
		}
	}
}
