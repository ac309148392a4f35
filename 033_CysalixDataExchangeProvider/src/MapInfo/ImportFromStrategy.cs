using System;
using System.Collections.Generic;
using System.Data;
using Cysalix.Common.Util;
using Cysalix.DataExchange.Core;

namespace Cysalix.DataExchange.Provider.MapInfo
{
	/// <summary>
	/// Import from MapInfo Directory strategy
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
		    foreach (var kvPair in fileTableNames)
            {
                string filePath = kvPair.Key;
                string tableName = kvPair.Value;

				// Each file is read here. Two files mapped to the same table name make Tables.Add
				// throw DuplicateNameException.
				var dt = MapInfoFileHelper.ReadFrom(filePath);
				dt.TableName = tableName;
				ds.Tables.Add(dt);
			}

            // Unlike the other file import strategies, this container is built with false as its
            // second argument.
            _dataContainer = new DataContainer(ds, false, Constants.DOMAIN_NAME);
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
		/// <param name="mappingDetails">Metamodel mapping parameter details</param>
		public void PreExchange(MappingDetails mappingDetails)
		{
			//Do nothing
		}

		/// <summary>
		/// Will Be Invoked after Meta Model Mapping
		/// </summary>
		/// <param name="mappingDetails">Metamodel mapping parameter details</param>
		public void PostExchange(MappingDetails mappingDetails)
		{
			//Do nothing
		}
	}
}
