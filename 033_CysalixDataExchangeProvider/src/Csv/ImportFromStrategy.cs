using System;
using System.Collections.Generic;
using System.Data;
using Cysalix.Common.Util;
using Cysalix.DataExchange.Core;

namespace Cysalix.DataExchange.Provider.Csv
{
	/// <summary>
	/// Import from Csv File strategy
	/// </summary>
	public class ImportFromStrategy : IDataContainerExchangeStrategy
	{
		private readonly DataContainer _dataContainer;

		/// <summary>
		/// Constructor.
		/// The Object is instanced with a collection of files and corresponding DataSet Table name
		/// </summary>
		/// <param name="fileTableNames">IDictionary( filepath, table name )</param>
        public ImportFromStrategy(IDictionary<string, string> fileTableNames)
		{
			// Only null is rejected; an empty dictionary gives an empty data set.
			if (fileTableNames == null)
			{
				throw new CException("File list cannot be null.");
			}

			FileTableNames = fileTableNames;

			//convert data to DataSet
			var ds = new DataSet();
		    // Each file is read here, and its table is renamed to the dictionary value. Two files
		    // mapped to the same table name make Tables.Add throw DuplicateNameException.
		    foreach (var kvPair in fileTableNames)
            {
                string filePath = kvPair.Key;
                string tableName = kvPair.Value;

				var dt = CsvFileHelper.ReadFrom(filePath);
				dt.TableName = tableName;
				ds.Tables.Add(dt);
			}

            // Tagged with the CSV domain name, like the CSV export container.
            _dataContainer = new DataContainer(ds,true, Constants.DOMAIN_NAME);
		}

		/// <summary>
		/// Importing datasource filepath and destination table names mapping
		/// </summary>
        public IDictionary<string, string> FileTableNames { get; private set; } 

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
		/// <param name="mappingDetails"></param>
		public void PreExchange(MappingDetails mappingDetails)
		{
			//Do nothing
		}

		/// <summary>
		/// Will Be Invoked after Meta Model Mapping
		/// </summary>
		/// <param name="mappingDetails"></param>
		public void PostExchange(MappingDetails mappingDetails)
		{
			//Do nothing
		}
	}
}
