using System.Data;
using Cysalix.DataExchange.Core;

namespace Cysalix.DataExchange.Provider
{
	/// <summary>
	/// In Memory Strategy only caches data in memory, therefore it cannot be used for exporting.
	/// It will be useful for caching data from other personal data source to a .Net dataset.
	/// </summary>
	public class InMemoryStrategy : IDataContainerExchangeStrategy
	{
		private readonly DataContainer _dataContainer;

		/// <summary>
		/// Constructor.
		/// </summary>
		public InMemoryStrategy()
		{
            var ds = new DataSet();
            // No domain name is passed, unlike the file-based strategies. This strategy only holds
            // data, so both exchange hooks do nothing.
            _dataContainer = new DataContainer(ds,true);
		}

        /// <summary>
        /// Gets the data set.
        /// </summary>
        /// <value>The data set.</value>
        public DataSet DataSet
        {
            get { return _dataContainer.DataSet; }
        }

        /// <summary>
        /// Clears all data related.
        /// </summary>
        public void ClearAll()
        {
            // Each table is disposed, and then Clear removes the rows of every table. The table
            // objects and their columns stay in the set after this call.
            foreach (DataTable dt in _dataContainer.DataSet.Tables)
            {
                dt.Dispose();
            }

            _dataContainer.DataSet.Clear();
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
		/// <param name="mappingDetails">Mapping parameters object</param>
		public void PreExchange(MappingDetails mappingDetails)
		{
			//Do nothing
		}

		/// <summary>
		/// Will Be Invoked after Meta Model Mapping
		/// </summary>
        /// <param name="mappingDetails">Mapping parameters object</param>
		public void PostExchange(MappingDetails mappingDetails)
		{
			//Do nothing
		}
	}
}
