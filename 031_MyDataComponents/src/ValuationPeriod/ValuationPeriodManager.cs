/*
 * Manages valuation periods and their valuation data through one root dataset, which Initialise
 * fills. Initialise must run first: it stores the category metadata in a static field, fills the
 * periods table and keeps the latest period as current. GetValuationPeriodData first uses data
 * already loaded by the live root token. Otherwise it loads one asset's data into a clone of the
 * root dataset and keeps that clone until a different period, category or asset is requested.
 * CreateTokenWithData creates the single root token or adds categories to it, and child tokens
 * forward their calls to that root.
 */
#region Tokens

using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using Cysalix.Data.Database;
using MyData.Components.ValuationPeriod.Data;
using MyData.Components.AssetRegister;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Services;


#endregion

namespace MyData.Components.ValuationPeriod
{
	/// <summary>
	/// The Valuation Period Manager instance
	/// </summary>
	public class ValuationPeriodManager : IValuationPeriodManager
	{
		#region Fields
		/// <summary>
		/// Backs Instance; it is assigned from outside, and RootToken.Dispose casts it to
		/// ValuationPeriodManager, so it must hold this type whenever tokens are in use.
		/// </summary>
		private static IValuationPeriodManager instance;

		/// <summary>
		/// Static, so it is shared by every manager and replaced on each Initialise;
		/// GetValuationPeriodData resolves category identifiers against it.
		/// </summary>
		internal static IEnumerable<IAssetCategoryMetadata> categoryMetadatas;

		private ValuationPeriodDataSet rootDataSet;
		private ValuationPeriodDataSet.ValuationPeriodsRow _currentValuationPeriod;

		/// <summary>
		/// One-entry cache of period uniqueID, category identifier, asset id and the cloned dataset
		/// holding that asset's loaded valuation data.
		/// </summary>
		private Tuple<int, string, int, ValuationPeriodDataSet> _lastLoadedDataSet;

		/// <summary>
		/// At most one root token exists at a time; RootToken.Dispose sets this back to null, so
		/// the next CreateTokenWithData builds a fresh one.
		/// </summary>
		private ValuationPeriodManager.RootToken _rootToken;
		#endregion

		#region Properties
		/// <summary>
		/// Gets or sets the Valuation Period Manager instance.
		/// </summary>
		/// <value>The instance.</value>
		public static IValuationPeriodManager Instance
		{
			get
			{
				// Reading Instance before it is set raises an exception instead of returning null.
				if (instance == null)
				{
					throw new Exception("Valuation Period Manager is null");
				}
				return instance;
			}
			set { instance = value; }
		}

		public Cysalix.Data.Database.IDatabaseService DatabaseService { get; set; }

		#endregion

		#region Constructors

		/// <summary>
		/// Only loadData touches this list; it records which periods have had archived tables
		/// refreshed.
		/// </summary>
		private readonly List<ValuationPeriodDataSet.ValuationPeriodsRow> loadedValuationPerioData =
			new List<ValuationPeriodDataSet.ValuationPeriodsRow>();

		/// <summary>
		/// Initialise an instance of Valuation Perioid Manager
		/// </summary>
		public ValuationPeriodManager(IDatabaseService databaseService)
		{
			DatabaseService = databaseService;
		}

		public void Initialise(
			IAssetRegisterService registerService, DbConnection connection = null)
		{
			Initialise(ValuationPeriodDataSet.DefaultDataTableHelperCreator, registerService, connection);
		}

		public void Initialise(
			ICysalixDataTableHelperCreator cysalixDataTableHelperCreator,
			IAssetRegisterService registerService, DbConnection connection = null)
		{
			// Metadata must be fetched before the dataset is built, because the dataset
			// constructor takes it.
			categoryMetadatas = registerService.GetAllAssetCategories();

			rootDataSet = new ValuationPeriodDataSet(
				cysalixDataTableHelperCreator, categoryMetadatas, DatabaseService);
			rootDataSet.InitDataSet();
			// The connection, possibly null, is passed straight to the fill.
			rootDataSet.ValuationPeriods.FillDataTable(connection);

			// The latest period is read from and stored on this manager.
			var vp = rootDataSet.ValuationPeriods.GetLatestValuationPeriod();

			// An empty periods table stops initialisation, so every later member can rely on a
			// current period being set.
			if (vp == null)
				throw new Exception("Valuation period table is empty. Please run admin utility to config valuation period start date.");

			_currentValuationPeriod = vp;
		}

		[Obsolete]
		public void RefreshValuationPeriodData(
			IAssetCategoryMetadata categoryMetadata, DbConnection connection = null)
		{
			var valuationPeriodRow = rootDataSet.ValuationPeriods.GetLatestValuationPeriod();

			IList<string> archivedDataTablesToLoad = categoryMetadata.ValuationOutputs.Select(
				component => ValuationPeriodDataSet.GenerateTableName(
					categoryMetadata.Identifier, component.ComponentName)).ToList();

			loadData(valuationPeriodRow, archivedDataTablesToLoad, connection);
		}

		public void SaveChanges(DbConnection connection = null)
		{
			// Skips the database update entirely when the root dataset has no pending changes.
			if (!rootDataSet.HasChanges()) return;

			rootDataSet.UpdateDataSet(connection);
		}

		#endregion

		public DateTime CurrentValuationPeriodStartDate
		{
			get
			{
				if (_currentValuationPeriod != null)
				{
					return _currentValuationPeriod.startDate;
				}
				// DateTime.MinValue stands for no current period, which is the state before
				// Initialise succeeds.
				return DateTime.MinValue;
			}
		}

		public void OpenNewValuationPeriod(DateTime startDate)
		{
			// The outgoing period is flagged closed before the new row becomes current; both
			// changes stay in the root dataset until SaveChanges.
			_currentValuationPeriod.closed = true;
			_currentValuationPeriod =
				rootDataSet.ValuationPeriods.NewRow(startDate);
		}

		/// <summary>
		/// Returns NaN when no period starts on periodStartDate or no matching data row is found.
		/// </summary>
		public double GetOpenWDV(
			DateTime periodStartDate, string categoryName, int assetUniqueId,
			string componentName, DbConnection connection = null)
		{
			var valuationPeriod = GetValuationPeriod(periodStartDate);

			if (valuationPeriod == null)
				return double.NaN;

            var row = GetValuationPeriodData(valuationPeriod, categoryName,assetUniqueId, componentName, connection);

			if (row != null && !row.IsopenRVNull())
				return row.openWDV;

			return double.NaN;
		}

		public ValuationPeriodDataSet.ValuationPeriodsRow GetValuationPeriod(DateTime startDate, DbConnection connection = null)
		{
			return rootDataSet.ValuationPeriods.GetRow(startDate);
		}

		public ValuationPeriodDataSet.ValuationPeriod_DataRow GetValuationPeriodData(
			ValuationPeriodDataSet.ValuationPeriodsRow valuationPeriod, string categoryName, int assetUniqueId, 
			string componentName, DbConnection connection = null)
		{
			var assetCategoryMetadata = categoryMetadatas.FirstOrDefault(
				c => c.Identifier == categoryName);

			if (assetCategoryMetadata == null)
				throw new Exception("Invalid asset category identifier" + categoryName);

			// When the root token has already loaded this category for this period, its dataset
			// answers the query and no per-asset load happens.
			if (ManagerRootToken != null &&ManagerRootToken.HasCategoryLoaded(
				valuationPeriod.uniqueID, categoryName))
			{
				return ((RootToken) ManagerRootToken).internalDataSet.GetValuationPeriodData(
					valuationPeriod, categoryName,assetUniqueId, componentName, connection);
			}

			// The cache key leaves out componentName, because the whole asset record is loaded.
			// For example, asking for components A and then B of asset 12 reuses one clone, while
			// asking for asset 13 reloads.
			if (_lastLoadedDataSet == null ||
				_lastLoadedDataSet.Item1 != valuationPeriod.uniqueID ||
				_lastLoadedDataSet.Item2 != categoryName ||
				_lastLoadedDataSet.Item3 != assetUniqueId)
			{
				// Loading into a clone keeps per-asset rows out of the root dataset, so
				// SaveChanges never sees them.
				var clonedDs =
					rootDataSet.CloneWithValuationPeriods();
				clonedDs.LoadValuationDataForAssetRecord(valuationPeriod, assetCategoryMetadata, assetUniqueId, connection);
				_lastLoadedDataSet = new Tuple<int, string, int, ValuationPeriodDataSet>(
					valuationPeriod.uniqueID, categoryName, assetUniqueId, clonedDs);
			}

			return _lastLoadedDataSet.Item4.GetValuationPeriodData(valuationPeriod, categoryName, assetUniqueId, componentName, connection);

		}

		[Obsolete("Dont use this")]
		public void LoadValuationPeriodDataForAllCategories(
			ValuationPeriodDataSet.ValuationPeriodsRow valuationPeriod, DbConnection connection = null)
		{
			rootDataSet.LoadValuationDataForAllCategories(valuationPeriod, connection);
		}

		[Obsolete("don't use this function")]
		public void LoadValuationPeriodDataForCategory(
			ValuationPeriodDataSet.ValuationPeriodsRow valuationPeriod,
			IAssetCategoryMetadata assetCategory, DbConnection connection = null)
		{
			rootDataSet.LoadValuationDataForCategory(valuationPeriod, assetCategory, connection);
		}

		[Obsolete("don't use this function")]
        public void LoadValuationPeriodDataForAssetRecord(
			ValuationPeriodDataSet.ValuationPeriodsRow valuationPeriod,
			IAssetCategoryMetadata assetCategory, int assetUniqueId, DbConnection connection = null)
		{
			rootDataSet.LoadValuationDataForAssetRecord(valuationPeriod, assetCategory, assetUniqueId, connection);
		}

		[Obsolete("don't use this function")]
		public void RefreshValuationPeriods()
		{
			clearCache();
			rootDataSet.ValuationPeriods.FillDataTable(null);
		}

		#region Private Methods

		/// <summary>
		/// Returns an array snapshot of the period rows, so rows added to the table later do not
		/// appear in the result.
		/// </summary>
		public IEnumerable<ValuationPeriodDataSet.ValuationPeriodsRow> ValuationPeriods
		{
			get
			{
				List<ValuationPeriodDataSet.ValuationPeriodsRow> valuationPeriodRows =
					new List<ValuationPeriodDataSet.ValuationPeriodsRow>(
						rootDataSet.ValuationPeriods.Rows.Count);

				foreach (ValuationPeriodDataSet.ValuationPeriodsRow periodsRow in rootDataSet.ValuationPeriods.Rows)
				{
					valuationPeriodRows.Add(periodsRow);
				}

				return valuationPeriodRows.ToArray();
			}
		}

		[Obsolete("don't use this function")]
		private void clearCache()
		{
		}

		[Obsolete("don't use this function")]
		private void loadData(ValuationPeriodDataSet.ValuationPeriodsRow period,
			IEnumerable<string> archivedDataTablesToLoad, DbConnection connection = null)
		{
			// Removing the period and then adding it again keeps one entry per period, with the
			// most recently refreshed period at the end.
			if (loadedValuationPerioData.IndexOf(period) >= 0)
				loadedValuationPerioData.Remove(period);

			rootDataSet.RefreshValuationData(period, archivedDataTablesToLoad, connection);
			loadedValuationPerioData.Add(period);
		}

		#region Tokens

		/// <summary>
		/// Holds its own clone of the root dataset plus a map from period uniqueID to the category
		/// identifiers loaded into that clone.
		/// </summary>
		public class RootToken : IToken
		{
			internal ValuationPeriodDataSet internalDataSet;
			private Dictionary<int, string[]> loadedCategories;

			internal RootToken(ValuationPeriodDataSet rootDataSet)
			{
				// The token works on a clone, so category loads never change the manager's root
				// dataset.
				internalDataSet = rootDataSet.CloneWithValuationPeriods();
				loadedCategories = new Dictionary<int, string[]>();
			}

			public void Dispose()
			{
				// Disposing also clears the manager's root token reference through Instance.
				internalDataSet.Dispose();
				((ValuationPeriodManager)ValuationPeriodManager.Instance)._rootToken = null;
			}

			public void FillValuationBalance(ValuationPeriodDataSet.ValuationPeriodsRow valuationPeriod,
				IAssetCategoryMetadata categoryMetadata, DbConnection connection = null)
			{
				// Categories already loaded for the period are skipped, which makes repeated fills
				// cheap.
				if (HasCategoryLoaded(valuationPeriod.uniqueID, categoryMetadata.Identifier)) return;

				internalDataSet.LoadValuationDataForCategory(valuationPeriod, categoryMetadata, connection);

				if (loadedCategories.ContainsKey(valuationPeriod.uniqueID))
				{

					var existingLoadedCategories = new List<string>();

					var array = loadedCategories[valuationPeriod.uniqueID];

					if (array != null || array.Any())
					{
						existingLoadedCategories.AddRange(array);
					}
					existingLoadedCategories.Add(categoryMetadata.Identifier);

					// The stored array is replaced, not changed in place. For example, period 5
					// holding {Roads} becomes {Roads, Pipes} after Pipes is filled.
					loadedCategories[valuationPeriod.uniqueID] = existingLoadedCategories.ToArray();

				}
				else
				{
					loadedCategories.Add(valuationPeriod.uniqueID, new[] { categoryMetadata.Identifier });
				}

			}

            public bool HasCategoryLoaded(int periodId, string categoryIdentifier)
			{
				// FirstOrDefault yields 0 when the period has no entry, so comparing the result
				// with periodId decides whether an entry exists.
				var key = loadedCategories.Keys.FirstOrDefault(k=>k == periodId);

				if (key != periodId) return false;

				return loadedCategories[key].Contains(categoryIdentifier);
			}

			/// <summary>
			/// Fills each category in order, then returns a child token that shares this token's
			/// dictionary instance.
			/// </summary>
			public IToken FillValuationBalance(ValuationPeriodDataSet.ValuationPeriodsRow valuationPeriod,
				IEnumerable<IAssetCategoryMetadata> categories, DbConnection connection = null)
			{
				foreach (var metadata in categories)
				{
					FillValuationBalance(valuationPeriod, metadata, connection);
				}

				return new ChildToken(LoadedCategories, this);
			}

			public Dictionary<int,string[]> LoadedCategories
			{
				get { return loadedCategories; }
			}
		}

		/// <summary>
		/// Forwards queries and fills to the root token; its Dispose does nothing, so disposing a
		/// child leaves the root token and its data in place.
		/// </summary>
		public class ChildToken : IToken
		{
			private IToken rootToken;

			public ChildToken(Dictionary<int, string[]> loadedCategories, IToken token)
			{
				LoadedCategories = loadedCategories;
				rootToken = token;
			}

			public Dictionary<int, string[]> LoadedCategories { get; private set; }

			public bool HasCategoryLoaded(int periodId, string categoryIdentifier)
			{
				return rootToken.HasCategoryLoaded(periodId, categoryIdentifier);
			}

			public void FillValuationBalance(ValuationPeriodDataSet.ValuationPeriodsRow valuationPeriod,
				IAssetCategoryMetadata categoryMetadata, DbConnection connection = null)
			{
				rootToken.FillValuationBalance(valuationPeriod, categoryMetadata, connection);
			}

			public void Dispose()
			{

			}
		}

		/// <summary>
		/// Rejects a null period and a null or empty category list before any loading happens.
		/// </summary>
		public IToken CreateTokenWithData(ValuationPeriodDataSet.ValuationPeriodsRow valuationPeriod,
			IEnumerable<IAssetCategoryMetadata> categories, DbConnection connection = null)
		{
			if (valuationPeriod == null)
				throw new ArgumentException("valuation period is null", "valuationPeriod");

			if (categories == null || !categories.Any())
				throw new Exception("should have categories to load");

			// The first call builds the root token and returns it; later calls add categories to
			// the existing root and return a child token.
			if (_rootToken == null)
			{

				RootToken rootToken = null;
				try
				{

					rootToken = new RootToken(rootDataSet);
					rootToken.FillValuationBalance(valuationPeriod, categories, connection);
					// The field is assigned only after every category has loaded, so a failed fill
					// never leaves a half-loaded root token in place.
					_rootToken = rootToken;
					return ManagerRootToken;
				}
				finally
				{
					// If the fill threw, _rootToken is still null here, so the new token's cloned
					// dataset is disposed instead of being kept.
					if (_rootToken == null)
						rootToken.Dispose();
				}
			}

			var token = _rootToken.FillValuationBalance(valuationPeriod, categories, connection);

			return token;
		}

		/// <summary>
		/// Null until CreateTokenWithData succeeds and again after the root token is disposed;
		/// GetValuationPeriodData checks it first.
		/// </summary>
		public IToken ManagerRootToken
		{
			get
			{
				return _rootToken;
			}
		}

		#endregion

		#endregion
	}
}
