/*
 * Prepares and submits a new asset record for one asset category, using a blank row, a saved
 * template or a copy of an existing asset. The AddNewOption setter decides how CurrentRow is
 * built, and LoadTemplate only acts once the option is Template. AddNew validates CurrentRow, runs
 * the add through the create-new plugin manager under a fresh Guid key, checks the asset ID,
 * passes the row to the AssetRecordViewPresenter, stores parent associations and finishes with
 * CompleteAdd. CurrentRow, the immediate-parent list and the lazily filled valuation and
 * calculation field lists are state shared by these steps.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Cysalix.Common.Util;
using Cysalix.Data.Database;
using MyData.Components.Helper;
using MyData.Components.Template;
using MyData.Data;
using MyData.Components.Services;
using MyData.SupportedPlugin.CreateNew;
using log4net;
using MyData.Components.AssociatedAssets;
using MyData.Components.AssociatedAssets.Helper;
using MyData.Metadata;
using MyData.Components.Search;
using MyData.Components.AssetRegister;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.CategoryConfig;
using MyData.Components.GIS;
using MyData.Components.AssetRegister.Data;
using MyData.Util;

// ReSharper disable CheckNamespace

namespace MyData.Components.AssetAdd
// ReSharper restore CheckNamespace
{
	/// <summary>
	/// This class is a presenter for the AddNewOption view.
	/// </summary>
	public class AddNewOptionViewPresenter
	{
		private static readonly ILog logger = LogManager.GetLogger(typeof (AddNewOptionViewPresenter));
		/// <summary>
		/// Supplies the category Metadata at construction and receives the finished row in AddNew,
		/// which then reads its CurrentRecordUniqueId to build associations.
		/// </summary>
		private readonly AssetRecordViewPresenter _assetRecordViewPresenter;

		private readonly TemplateManager _templateManager;
		private readonly IEnumerable<Template.Template> _templates;
		private readonly IAssetRegisterService _assetRegisterService;

		private readonly IDatabaseService _databaseService;
		private readonly IMessageService _messageService;
		private readonly ICreateNewPluginManager _createNewPluginManager;
		private readonly ICategoryConfigurationManager _categoryConfigurationManager;
		private readonly IGisProductLocator _gisProductLocator;
		private readonly IAssetSearchService _assetSearchService;
		
		/// <summary>
		/// Field names that must not be copied from a source asset or a template; filled once by
		/// LoadValuationFieldList.
		/// </summary>
		private readonly List<string> _valuationFields = new List<string>();
		private readonly List<string> _calculationFields = new List<string>();
		private AddNewOption _addNewOption;
		/// <summary>
		/// Guards LoadValuationFieldList so that repeated copies or template loads do not append
		/// duplicate names.
		/// </summary>
		private bool _isValuationFieldListLoaded;
		
		/// <summary>
		/// This one list instance is the DataSource of ImmediateParents, so it is only ever cleared
		/// and refilled, never replaced.
		/// </summary>
		private readonly IList<AssetParent> _immediateParents;
		
		public AddNewOption DEFAULT_OPTION;

		public IAssetCategoryMetadata Metadata { get; private set; }

		public AddNewOptionViewPresenter(IAssetRegisterService assetRegisterService, 
			AssetRecordViewPresenter assetRecordViewPresenter,
			IDatabaseService databaseService,
			IMessageService messageService,
			ICreateNewPluginManager createNewPluginManager,
			ICategoryConfigurationManager categoryConfigurationManager, 
			IGisProductLocator gisProductLocator, 
			IAssetSearchService assetSearchService)
		{
			// Only this dependency is checked, because Metadata is read from it straight away.
			if(assetRecordViewPresenter == null)
			{
				throw new ArgumentNullException("assetRecordViewPresenter" , "assetRecordViewPresenter can not be null");
			}
			_assetRegisterService = assetRegisterService;
			_gisProductLocator = gisProductLocator;
			_assetSearchService = assetSearchService;
			_assetRecordViewPresenter = assetRecordViewPresenter;
			// Metadata must implement IAssetCategoryMetadata, because the template lookup below
			// and nearly every member read Metadata.Identifier or DataMetadata.
			Metadata = assetRecordViewPresenter.Metadata as IAssetCategoryMetadata;
			BindingSource = new BindingSource();
			ImmediateParents = new BindingSource();
			_databaseService = databaseService;
			_messageService = messageService;
			_immediateParents = new List<AssetParent>();
			ImmediateParents.DataSource = _immediateParents;
			this._createNewPluginManager = createNewPluginManager;
			this._categoryConfigurationManager = categoryConfigurationManager;

			// The template manager comes from the application-wide component registry by name; the
			// category's templates are fetched once here and are not refreshed later.
			_templateManager = (TemplateManager) AppToolKit.GetInstance().GetComponent("MyData.Component.Template.TemplateManager");
			_templates = _templateManager.RetrieveTemplate(Metadata.Identifier);

            // Runs a database query while the presenter is being built, so a working connection is
            // needed to construct it.
            SetAssetIDHint();
		}

		public string AssetIDHint { get; private set; }

		public BindingSource BindingSource { get; private set; }

		public BindingSource ImmediateParents { get; private set; }

		public DataRow CurrentRow { get; private set; }

		public AddNewOption AddNewOption
		{
			get
			{
				return _addNewOption;
			}
			set
			{
				// Setting the option has side effects: each case rebuilds or clears CurrentRow and
				// the parent list.
				switch (value)
				{
					case AddNewOption.Blank:
						{
							_addNewOption = value;
							// Blank starts with no parents and a fresh default row.
							_immediateParents.Clear();
							CreateBlankRow();
							break;
						}
					case AddNewOption.Asset:
						{
							// Opens the search dialog; the copy itself happens in
							// assetSearchForm_AssetsAssigned while the dialog is open. The option
							// only changes when the user confirms with OK, so cancelling keeps the
							// previous mode and row.
							var valueChanged = SelectAsset();
							if(valueChanged)
							{
								_addNewOption = value;
							}
							break;
						}
					default:
						{
							_addNewOption = value;
							// Any other option, such as Template, leaves no row, so AddNew does
							// nothing until LoadTemplate builds one.
							CurrentRow = null;
							_immediateParents.Clear();
							break;
						}
				}
			}
		}

		public bool IsUserDefinedMasterPlugin
		{
			get
			{
				return _createNewPluginManager.IsUserDefinedMasterPlugin(Metadata.Identifier);
			}
		}

		public bool IsAssetIDReadonly
		{
			get
			{
				return _createNewPluginManager.IsAssetIDReadonly(Metadata.Identifier);
			}
		}

		public IEnumerable<Template.Template> Templates
		{
			get
			{
				return _templates;
			}
		}

		/// <summary>
		/// Collects a Response from each stage into one AddNewResponse. With no CurrentRow it
		/// returns an empty response. Each later stage runs only while the row has no errors or the
		/// response so far is successful.
		/// </summary>
		internal AddNewResponse AddNew()
		{
			var response = new AddNewResponse();

			if (CurrentRow != null)
			{
				// Column errors set by the metadata validations are picked up through
				// CurrentRow.HasErrors below.
				Metadata.DataMetadata.ApplyAllValidations(CurrentRow);

				var isAssetIDReadOnly = this.IsAssetIDReadonly;
				if (isAssetIDReadOnly)
				{
					// A read-only asset ID is generated later, so any "required" error on it is
					// cleared to keep it from blocking the add.
					CurrentRow.SetColumnError("assetID", null);
				}

				if (CurrentRow.HasErrors)
				{
					response.AddResponse(new Response("Cysalix myData", AddStage.Validation, false, "Does not pass Auto Generated plug-in validation.", false));
				}

				if (!CurrentRow.HasErrors)
				{
					// The plugin result is keyed by column name. Any entry at all counts as a
					// failure, even one whose key is not a column of the row.
					var validationResultLookup = _createNewPluginManager.ValidateData(CurrentRow, Metadata.Identifier, _immediateParents);

					if (validationResultLookup.Any())
					{
						// Only the first message for each known column is shown on the row.
						// Unknown columns and empty message lists are skipped, but they still
						// produce the failure response below.
						foreach (var result in validationResultLookup.Where(result => CurrentRow.Table.Columns.Contains(result.Key)).Where(result => result.Value != null && result.Value.Count > 0))
						{
							CurrentRow.SetColumnError(result.Key, result.Value[0]);
						}

						response.AddResponse(new Response("Plugin", AddStage.Validation, false, "Does not pass plugins validation.", false));
					}
					
					// Checked again because the plugin loop above may have added column errors.
					if (!CurrentRow.HasErrors)
					{
						// One key ties PerformAdd to the CompleteAdd calls, so the plugin manager
						// can commit or roll back the same add.
						var transactionObject = Guid.NewGuid();
						try
						{
							var masterResponse = _createNewPluginManager.PerformAdd(CurrentRow, transactionObject, Metadata.Identifier, _immediateParents);
							response.AddResponse(masterResponse);
						}
						catch (Exception ex)
						{
							// When PerformAdd throws, the add is closed as failed here. The
							// finally block below also calls CompleteAdd with the same key.
							_createNewPluginManager.CompleteAdd(transactionObject, false);
							_messageService.ShowMessage(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error,
													   MessageBoxDefaultButton.Button1);
							response.AddResponse(new Response("Master Plugin", AddStage.Add, false, ex.Message, true));
							logger.Error(string.Format("Can not add new asset via the master plugin in asset category {0}", Metadata.Identifier), ex);
						}

						try
						{
							if (response.MasterResponse == null)
							{
								// A missing master response is turned into an exception so the
								// general catch below records a failed add.
								throw new NullReferenceException("Master response can not be null");
							}

							if (response.IsSuccessful)
							{
								// Returns null when the ID passes; otherwise the returned failure
								// response makes IsSuccessful false for the check below.
								var isAssetEmpty = ValidateAssetId(isAssetIDReadOnly);
								if (isAssetEmpty != null)
								{
									response.AddResponse(isAssetEmpty);
								}
								
								if (response.IsSuccessful)
								{
									// The changed columns must be captured before AcceptChanges,
									// which discards the original-versus-current values they are
									// computed from.
									var newDataRowModification = DataSetHelper.GetModifications(CurrentRow);
									
									CurrentRow.AcceptChanges();
									// DataRow.SetAdded only works on an Unchanged row, so
									// AcceptChanges must come first. Together they leave the row
									// marked as a pending insert.
									CurrentRow.SetAdded();
									
									_assetRecordViewPresenter.AddNew(CurrentRow);

									var modifications = newDataRowModification.ToDictionary(diff => diff.Key.ColumnName, diff => diff.Value);
									// The archive decision uses the changed columns keyed by
									// column name.
									if (_assetRecordViewPresenter.ShouldAutoCreateArchive(modifications))
									{
										_assetRecordViewPresenter.ArchiveCurrent();
									}

									if (_immediateParents.Count > 0)
									{
										// Associations need the new record's unique ID, which is
										// read from the record presenter, so this must follow
										// _assetRecordViewPresenter.AddNew.
										var associationManager = new AssetAssociationManager(_databaseService);
										var associationLookup = _immediateParents.Select(immediateParent => new AssociationPair
																												{
																													Parent = new AssociationInfo(immediateParent.Identifier, immediateParent.UniqueID),
																													Child = new AssociationInfo(Metadata.Identifier, _assetRecordViewPresenter.DataManager.CurrentRecordUniqueId)
																												}).ToList();

										associationManager.Associate(associationLookup);
									}

									_assetRecordViewPresenter.RefreshCurrent();
									_messageService.DisplayStatusMessage(string.Format("Asset ID ({0}) Added.", DataSetHelper.GetPropertyValue<string>(CurrentRow, "assetID")));
								}
							}
						}
						catch (CircularReferenceException ex)
						{
							var helper = new CircularReferenceMessageHelper(_databaseService);
							var message = helper.GetMessage(ex.CircularReferences, _assetRegisterService, null);
							response.AddResponse(new Response("Cysalix myData", AddStage.Add, false, message, true));
						}
						catch (SqlException ex)
						{
							// SQL Server error 2627 is a unique or primary key constraint
							// violation.
							if(ex.Number == 2627)
							{
								var errorMessage = "Cannot create a new record with duplicate Asset ID. ";
								if (!(ex.Message.Contains("IRIS")))
								{
									// The rejected value is added to the message only when the
									// category has no asset ID pattern.
									if (!_createNewPluginManager.IsAssetIDPatterenSet(Metadata.Identifier))
									{
										errorMessage = errorMessage + string.Format("(value = '{0}')", DataSetHelper.GetPropertyValue<string>(CurrentRow, "assetID"));
									}
								}
								else
								{
									errorMessage = "Cannot create a new record with duplicate Road Number, Start Chainage, End Chainage and Carriageway Code.";
								}

								CurrentRow.SetColumnError("assetID", errorMessage);
								response.AddResponse(new Response("Cysalix myData", AddStage.Add, false, errorMessage, isAssetIDReadOnly));
							}
							else
							{
								var message = ex.Message;
								response.AddResponse(new Response("Cysalix myData", AddStage.Add, false, message, true));
							}
							logger.Error("Failed to add a new asset", ex);
						}
						catch (Exception ex)
						{
							logger.Error("Failed to add a new asset", ex);
							response.AddResponse(new Response("Cysalix myData", AddStage.Add, false, ex.Message, true));
						}
						finally
						{
							// Runs on every path that reached PerformAdd, so the plugin manager
							// always learns the final outcome. The PostAdd success response is
							// only added after that call.
							_createNewPluginManager.CompleteAdd(transactionObject, response.IsSuccessful);

							if (response.IsSuccessful)
							{
								response.AddResponse(new Response("Cysalix myData", AddStage.PostAdd, true, "New asset added", false));
							}
						}
					}						
				}
			}
			
			return response;
		}

		/// <summary>
		/// Besides returning the answer, this shows a warning dialog when adding is disabled or the
		/// master plugin cannot be loaded. A category with no configuration is allowed.
		/// </summary>
		public bool CanAdd
		{
			get
			{
				var categoryConfig = _categoryConfigurationManager.GetCategoryConfiguration(Metadata.Identifier);
				if (categoryConfig != null && !categoryConfig.AllowCreate)
				{
					var msg = string.Format("The Add functionality in {0} is disabled", Metadata.UIMetadata.DisplayName);
					_messageService.ShowMessage(msg, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
					return false;
				}

				var masterPlugin = _createNewPluginManager.GetMasterPlugin(Metadata.Identifier);
				if(masterPlugin == null)
				{
					var masterPluginType = _createNewPluginManager.GetMasterPluginType(Metadata.Identifier);
					var msg = string.Format("Unable to load master plugin {0}", masterPluginType);
					_messageService.ShowMessage(msg, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
					return false;
				}

				return true;
			}
		}

		public bool HasErrors
		{
			get
			{
				return CurrentRow != null && CurrentRow.HasErrors;
			}
		}

		/// <summary>
		/// Ignored unless the option is already Template. Each call starts from a fresh blank row
		/// and replaces any parents already chosen.
		/// </summary>
		public void LoadTemplate(Template.Template template)
		{
			// If it's not in template mode, then abort.
			if (AddNewOption != AddNewOption.Template)
				return;

			CreateBlankRow();
			CurrentRow.BeginEdit();
			LoadTemplateFromDataRow(CurrentRow, template);
			CurrentRow.EndEdit();

            _immediateParents.Clear();

            if (template.ImmediateParents != null && template.ImmediateParents.Any())
            {
                // Parent IDs are grouped by category so that each category is queried once in
                // AddIntoImmediateParentsList.
                var parentLookup = new Dictionary<string, List<int>>();

                foreach (var immediateParent in template.ImmediateParents)
                {
                    if (!parentLookup.ContainsKey(immediateParent.CategoryIdentifier))
                    {
                        parentLookup.Add(immediateParent.CategoryIdentifier, new List<int>());
                    }

                    parentLookup[immediateParent.CategoryIdentifier].Add(immediateParent.UniqueID);
                }

	            AddIntoImmediateParentsList(parentLookup);
            }
		}
		
		/// <summary>
		/// Handles the search form's selection. Only the first chosen asset is copied, and it is
		/// re-read from the database by uniqueID and timestamp.
		/// </summary>
		private void assetSearchForm_AssetsAssigned(IEnumerable<AssignedSearchAsset> assets, bool isArchiveDate)
		{
			var archivableAssets = assets as AssignedSearchAsset[] ?? assets.ToArray();
			if (assets == null || archivableAssets.Length <= 0)
				return;

			DataRow sourceRow = null;
			var selectedArchivable = archivableAssets[0];
			var uniqueId = selectedArchivable.AssetUniqueID;

			var category = Metadata;
			// The table helper is limited to persistent columns of the category.
			var dataTable = new CysalixDataTableHelper(category.DataMetadata.ToDataTable(), MyData.Metadata.DataMetadata.IsPersistantColumn, _databaseService);
			using (var connection = _databaseService.CreateConnection())
			{
				connection.Open();
				var whereExp = string.Format("[{0}] = @p1 and [{1}]= @p2", "uniqueID",
				                             "_Timestamp");
				var param = new Dictionary<string, object>{{"@p1", uniqueId}, {"@p2", selectedArchivable._TimeStamp} };

				var where = new WherePackage(whereExp, param);
				dataTable.FillDataTable(where, connection);
				if (dataTable.DataTable.Rows.Count > 0)
				{
					sourceRow = dataTable.DataTable.Rows[0];
				}
			}

			// If the asset cannot be found again, the current row and parents are left as they
			// were.
			if (sourceRow == null)
				return;

			CreateBlankRow();

			_immediateParents.Clear();

			CurrentRow.BeginEdit();

			// Must run before IsFieldCanBeAdded, which depends on the exclusion lists.
			LoadValuationFieldList();

			// Clone all the data field of the selecte asset to the new row that will be added via Add New Asset function
			foreach (var fieldItem in Metadata.DataMetadata.Fields)
			{
				if (IsFieldCanBeAdded(fieldItem))
				{
					var value = sourceRow[fieldItem.RefName];
					// Null and DBNull source values are skipped, so the blank row keeps its
					// defaults for those fields.
					if (value != null && value != DBNull.Value)
					{
						CurrentRow[fieldItem.RefName] = value;
					}
				}
			}

			// Assign the negative uniqueID for the row.
			DataSetHelper.SetPropertyValue(CurrentRow, "uniqueID", -1);
			// A uniqueID of -1 and the current time mark the copy as a new record rather than the
			// source asset.
			DataSetHelper.SetPropertyValue(CurrentRow, "_Timestamp", DateTime.Now);

			if (!IsAssetIDReadonly)
			{
				var assetId = DataSetHelper.GetPropertyValue<string>(sourceRow, "assetID");
				// For example, "PUMP-01" becomes "PUMP-01 - Copy", and a missing ID becomes
				// "Copy".
				assetId = assetId == null ? "Copy" : assetId + " - Copy";
				DataSetHelper.SetPropertyValue(CurrentRow, "assetID", assetId);
			}
			else
			{
				// A read-only ID is generated during the add, so the copied value is cleared.
				DataSetHelper.SetPropertyValue(CurrentRow, "assetID", DBNull.Value);
			}

			CurrentRow.EndEdit();

			// load parent associations
			var associationManager = new SplitMergeAssociationManager(_databaseService);
			// The copy inherits the source asset's parents, looked up by the source's unique ID.
			var parents = associationManager.LoadParentAssets(Metadata.Identifier, AssetDataRowHelper.GetUniqueID(sourceRow));
			if (!parents.Any())
				return;

			var parentLookup = new Dictionary<string, List<int>>();

			// Parents are grouped by category name before being resolved into display rows.
			foreach (AssetAssociationDataSet.SubAssetsRow parentInfo in parents)
			{
				if (!parentLookup.ContainsKey(parentInfo.parentName))
				{
					parentLookup.Add(parentInfo.parentName, new List<int>());
				}
				parentLookup[parentInfo.parentName].Add(parentInfo.parentUniqueID);
			}

			AddIntoImmediateParentsList(parentLookup);
		}
		
		/// <summary>
		/// Returns true only when the dialog closes with OK. The handler is attached before
		/// ShowDialog so the selection can be copied while the dialog is open, and the form is
		/// disposed afterwards.
		/// </summary>
		private bool SelectAsset()
		{
			var viewPresenter = new AdvancedSearchFormPresenter(_assetRegisterService, _gisProductLocator, _assetSearchService, null, null);
			using (var assetSearchForm = viewPresenter.CreateSearchForm(Metadata.Identifier, true, true))
			{
				assetSearchForm.AssetsAssigned += assetSearchForm_AssetsAssigned;
				var result = assetSearchForm.ShowDialog();
				if (result == DialogResult.OK)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Each call builds a new table from the metadata. Rows.Add() with no values fills column
		/// defaults, and AcceptChanges marks that state as the baseline for later change tracking.
		/// The BindingSource is pointed at the new table's view.
		/// </summary>
		private void CreateBlankRow()
		{
			var dataTable = Metadata.DataMetadata.ToDataTable();
			CurrentRow = dataTable.Rows.Add();
			CurrentRow.AcceptChanges();
			BindingSource.DataSource = dataTable.DefaultView;
		}

		private void SetAssetIDHint()
		{
			// Looks up the assetID of the row with the highest uniqueID. The table name is the
			// category identifier.
			var sqlCmd = string.Format("select {0} from {1} where {2} = (select max({2}) from {1})", "assetID", Metadata.Identifier, "uniqueID");
			object obj;
			using (var conn = _databaseService.CreateConnection())
			{
				conn.Open();
				var cmd = conn.CreateCommand();
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sqlCmd;
				obj = cmd.ExecuteScalar();
			}
			// An empty table gives no match, so obj is null and no hint is set. A NULL assetID
			// yields DBNull and still produces a hint.
			if(obj != null)
			{
                AssetIDHint = string.Format("Hint: The last added Asset ID was '{0}'", obj);
			}
		}
        
        /// <summary>
        /// Counts rows with the row's assetID, sending a null ID as an empty string. When a match
        /// is found, it also sets an error on the assetID column and logs a warning.
        /// </summary>
        private bool IsAssetIDExisted()
		{
			var assetId = DataSetHelper.GetPropertyValue<string>(CurrentRow, "assetID");
			var sqlCmd = string.Format("select Count(*) from {0} where {1} = @assetId", Metadata.Identifier, "assetID");
			var exist = false;
			using (var conn = _databaseService.CreateConnection())
			{
				conn.Open();
				var cmd = conn.CreateCommand();
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sqlCmd;
				var parameter = cmd.CreateParameter();
				parameter.ParameterName = "@assetId";
				parameter.Value = assetId ?? string.Empty;
				cmd.Parameters.Add(parameter);
				var dr = cmd.ExecuteReader();
				if (dr.Read())
				{
					exist = MDUtilities.ConvertToInt32(dr[0], 0) > 0;
				}
			}

			if(exist)
			{
				var errorMessage = string.Format("Asset ID '{0}' already exists", assetId);
				CurrentRow.SetColumnError("assetID", errorMessage);

				logger.Warn("Can not add duplicate asset id");
				logger.Warn(errorMessage);
			}
			
			return exist;
		}
		
		/// <summary>
		/// Resolves the grouped parent IDs into AssetParent entries and appends them, so callers
		/// clear the list first when they want a replacement. Categories that are not found are
		/// skipped.
		/// </summary>
		private void AddIntoImmediateParentsList(Dictionary<string,List<int>> parentLookup)
		{
			foreach (var lookup in parentLookup)
			{
				var parentCategory = _assetRegisterService.GetAssetCategoryByIdentifier(lookup.Key);
				if(parentCategory == null)
				{
					continue;
				}

				//Get Info.
				var whereClauseExpression = new StringBuilder();
				foreach (var uniqueId in lookup.Value)
				{
					// For IDs 5 and 9 this builds "uniqueID = 5 OR uniqueID = 9 OR ". The Remove
					// below strips the trailing " OR ", which is always present because both
					// callers put at least one ID in each list.
					whereClauseExpression.AppendFormat("{0} = {1} OR ", "uniqueID", uniqueId);
				}
				whereClauseExpression.Remove(whereClauseExpression.Length - 4, 4);

				var repository = new AssetDatabaseRepository(parentCategory, _databaseService);
				var whereClause = new WherePackage(whereClauseExpression.ToString());
				var parentDataRows = repository.GetRows(whereClause);

				foreach (DataRow parentDataRow in parentDataRows.Rows)
				{
					var uniqueId = DataSetHelper.GetPropertyValue<int>(parentDataRow, "uniqueID");
					var assetId = DataSetHelper.GetPropertyValue<string>(parentDataRow, "assetID");

					var immediateParent = new AssetParent(parentCategory.Identifier, uniqueId, assetId)
					{
						AssetCategory = parentCategory.UIMetadata.DisplayName,
						AssetName = DataSetHelper.GetPropertyValue<string>(parentDataRow, "assetName"),
					};

					_immediateParents.Add(immediateParent);
				}

				if (_immediateParents.Count > 0)
				{
					// Re-runs after each category but always marks the list's first entry, so the
					// first parent resolved stays the preferred one.
					_immediateParents[0].IsPreferred = true;
				}
			}
		}


		/// <summary>
		/// The empty check applies only to user-entered IDs. The duplicate check runs either way,
		/// because a generated ID can also collide. Returns null when both checks pass.
		/// </summary>
		private Response ValidateAssetId(bool isReadOnly)
		{
			if(!isReadOnly && IsAssetEmpty())
			{
				var message = "Asset ID can not be empty.";
				return new Response("Cysalix myData", AddStage.Add, false, message, isReadOnly);
			}
			
			if (IsAssetIDExisted())
			{
				var message = string.Format("Asset ID '{0}' already exists.", CurrentRow["assetID"]);
				return new Response("Cysalix myData", AddStage.Add, false, message, isReadOnly);
			}

			return null;
		}

		private bool IsAssetEmpty()
		{
			var assetId = AssetDataRowHelper.GetAssetID(CurrentRow);
			return string.IsNullOrEmpty(assetId);
		}

		/// <summary>
		/// Adds the parents chosen in the dialog, skipping any with the same category and asset ID
		/// as an existing entry. A preferred parent is set only when exactly one parent results.
		/// Returns the parent count, whether or not the dialog was confirmed.
		/// </summary>
		internal int AddAssetParents()
		{
			var assetDialog = new AssociatedAssetsDialog(_assetRegisterService, _databaseService);
			assetDialog.ShowDialog();
			if (assetDialog.DialogResult == DialogResult.OK)
			{
				foreach (var asset in assetDialog.SelectedAssets)
				{
					var parent = asset;
					if (!_immediateParents.Any(p => p.AssetCategory == parent.Catagory && p.AssetID == parent.AssetID))
					{
						var immediateParent = new AssetParent(asset.TableName, asset.UniqueID, asset.AssetID)
						{
							AssetCategory = asset.Catagory,
							AssetName = asset.AssetName
						};
						_immediateParents.Add(immediateParent);
					}
				}

				if (_immediateParents.Count == 1)
				{
					_immediateParents[0].IsPreferred = true;
				}
			}

			assetDialog.Close();

			return _immediateParents.Count;
		}

		internal void RemoveAssetParent(AssetParent asset)
		{
			if(_immediateParents.Contains(asset))
			{
				_immediateParents.Remove(asset);
				// If the removed parent was preferred, the first remaining one takes its place.
				if (asset.IsPreferred && _immediateParents.Count > 0)
				{
					_immediateParents[0].IsPreferred = true;
				}
			}
		}

		/// <summary>
		/// Gathers every field written by valuation outputs and every calculation result, so copies
		/// and templates do not overwrite computed values.
		/// </summary>
		private void LoadValuationFieldList()
		{
			if (_isValuationFieldListLoaded)
			{
				return;
			}
			foreach(var descriptor in Metadata.ValuationOutputs)
			{
				_valuationFields.AddRange(descriptor.GetAllFields());
			}
			foreach (var desciptor in Metadata.DataMetadata.GetCalculations())
			{
				_calculationFields.Add(desciptor.GetResultRef());
			}

			_isValuationFieldListLoaded = true;
		}

		/// <summary>
		/// A field is copyable only when it has a reference name and is neither internal, a
		/// valuation output nor a calculation result.
		/// </summary>
		private bool IsFieldCanBeAdded(IFieldItem fieldItem)
		{
			return fieldItem != null && !string.IsNullOrEmpty(fieldItem.RefName)
				&& !fieldItem.IsInternal
				&& !_valuationFields.Contains(fieldItem.RefName)
				&& !_calculationFields.Contains(fieldItem.RefName);
		}

		/// <summary>
		/// Load template attributes into the referenced datarow. 
		/// </summary>
		/// <param name="dataRow">the data row where the template are loaded into.</param>
		/// <param name="template">the template.</param>
		private void LoadTemplateFromDataRow(DataRow dataRow, Template.Template template)
		{
			if (template == null)
				return;

			LoadValuationFieldList();
			// Queries the stored row with the same uniqueID and timestamp before the template
			// values are applied.
			LoadValuesInDataRow(dataRow);

			// Apply the template values for the dataRow
			foreach (var refName in template.ReferenceValueTable.Keys)
			{
				// Identity fields are never taken from a template.
				if (refName == "assetName" || refName == "assetID" || refName == "uniqueID")
					continue;

				var fieldItem = Metadata.DataMetadata.GetFieldItem(refName);

				if (IsFieldCanBeAdded(fieldItem))
				{
					var fieldItemType = fieldItem.FieldType;

					object refValue;
					// An empty template value falls back to the field's default. When that default
					// is also empty, the field keeps its blank-row value.
					if (string.IsNullOrEmpty(template.ReferenceValueTable[refName]))
					{
						if(fieldItem.DefaultValue == null || string.IsNullOrEmpty(fieldItem.DefaultValue.ToString()))
						{
							continue;
						}

						refValue = DataConverter.ConvertData(typeof(string), fieldItemType, fieldItem.DefaultValue.ToString());

					}
					else
					{
						try
						{
							// A value that cannot be converted is logged and skipped, so one bad
							// field does not stop the rest of the template from loading.
							refValue = DataConverter.ConvertData(typeof(string), fieldItemType, template.ReferenceValueTable[refName]);
						}
						catch (Exception ex)
						{
							var errorMessage = string.Format("Error while trying to convert {0} to type {1}", refName, fieldItemType);
							logger.Error(errorMessage, ex);
							continue;
						}
					}

					dataRow[refName] = refValue;
				}
			}
		}

		/// <summary>
		/// Builds a query on uniqueID and _Timestamp and runs it on a new connection, limited to
		/// persistent columns.
		/// </summary>
		private void LoadValuesInDataRow(DataRow dataRow)
		{
			// Load the row with the same unique ID and timestamp 
			var uniqueId = AssetDataRowHelper.GetUniqueID(dataRow);
			DateTime? assetticTimestamp = DataSetHelper.GetPropertyValue<DateTime>(dataRow, "_Timestamp");
			// SQL Server datetime cannot hold DateTime.MinValue, so a missing or minimum timestamp
			// is replaced by the smallest value SQL datetime supports.
			if (assetticTimestamp == DateTime.MinValue || !assetticTimestamp.HasValue)
			{
				assetticTimestamp = SqlDateTime.MinValue.Value;
			}

			var dataRepository = new AssetDatabaseRepository(Metadata, _databaseService);
			var parameters = new Dictionary<string, object> { { "@p1", uniqueId}, { "@p2", assetticTimestamp} };
			var whereClause = new WherePackage(string.Format("[{0}] = @p1 and [{1}]= @p2",
					"uniqueID", "_Timestamp"), parameters);
			using(var connection = _databaseService.CreateConnection())
			{
				connection.Open();

				var dataTable = dataRepository.GetRows(whereClause, MyData.Metadata.DataMetadata.IsPersistantColumn, connection);
				if(dataTable.Rows.Count > 0)
				{
					dataRow = dataTable.Rows[0];
				}
			}
		}
	}
}
