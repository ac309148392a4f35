/*
 * Checks incoming asset record writes and hands them to a database writer or to register
 * functions, turning the results into response objects or SOAP faults. Inserts follow a fixed
 * order: the category is checked against the web schema from the metadata service, the asset-id
 * auto-generation rules are applied, each field name is checked against that schema, repeated
 * field names are refused, and only then are the pairs turned into a name-to-value dictionary for
 * the writer. Updates report problems as failure responses instead of throwing. The ".tmpl 15"
 * members convert between FieldValuePair/AssetRecord and their contract forms, so the same writer
 * calls serve both shapes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using myDataWebService.Data;
using myDataWebService.Data.Exceptions;
using myDataWebService.Data.FaultContracts;
using myDataWebService.Data.Parameter_ReturnValueContracts;
using myDataWebService.Engine;
using myDataWebService.Engine.SelviLia;

namespace myDataWebService.Services.WriterService
{
    using log4net;

    /// <summary>
    /// Keeps no state besides its three injected collaborators, so each call depends only on its
    /// arguments and on what those collaborators return.
    /// </summary>
    public class MyDataWriterService
    {
        /// <summary>
        /// Supplies the web schema of a category. A null schema means the category is not enabled
        /// for the web service.
        /// </summary>
        private readonly IMetadataService _metadataService;
        private readonly IDatabaseWriter _databaseWriter;
        /// <summary>
        /// Only Split and Merge use this collaborator.
        /// </summary>
        private readonly IRegisterFunctions _registerFunctions;
        private static readonly ILog Log = LogManager.GetLogger(typeof(MyDataWriterService));

        public MyDataWriterService(IMetadataService metadataService, IDatabaseWriter databaseWriter, IRegisterFunctions registerFunctions)
        {
            _metadataService = metadataService;
            _databaseWriter = databaseWriter;
            _registerFunctions = registerFunctions; 
        }

        #region Update
        /// <summary>
        /// Checks run in order and each one returns a failure response instead of throwing. The
        /// repeated-name check must come before ToUpdateData, because its dictionary would throw on
        /// a repeated name.
        /// </summary>
        public ResponseContract Update(string username, AssetRecordContract record)
        {
            if (string.IsNullOrEmpty(username))
            {
                return new ResponseContract(ResponseCodeContract.Failed, "Username is invalid.");
            }

            if (record == null)
            {
                return new ResponseContract(ResponseCodeContract.Failed, "Asset record can not be <null>.");
            }

            var recordError = record.GetErrorMessage();
            if (!string.IsNullOrEmpty(recordError))
            {
                return ToResponse(string.Format("{0} Because: {1}", "Record is invalid.", recordError));
            }
            // For example, pairs named "a", "b", "a" group into a with count 2, so the record is
            // answered as failed and nothing is written.
            if (record.ValuePairs.GroupBy(s => s.FieldName).Any(g => g.Count() > 1))
            {
                return ToResponse("Duplicate data found in Input.");
            }

            var updateData = ToUpdateData(record.InternalId, record.ValuePairs);
            var result = _databaseWriter.Update(username, record.AssetCategory, updateData);

            return ToResponse(result);
        }

        /// <summary>
        /// Records are not checked for validity or null here, unlike in the single-record overload;
        /// only a repeated field name is answered as a failure. Each record produces its own
        /// response, in input order.
        /// </summary>
        public IEnumerable<ResponseContract> Update(string username, IEnumerable<AssetRecordContract> records)
        {
            // An empty username answers the whole batch with one failure response, however many
            // records were sent.
            if (string.IsNullOrEmpty(username))
            {
                return new[] { new ResponseContract(ResponseCodeContract.Failed, "Username is invalid.") };
            }

            var responses = new List<ResponseContract>();

            foreach (var record in records)
            {
                // A repeated field name fails this record alone, as Insert refuses it, before
                // ToUpdateData would throw and end the batch.
                if (record.ValuePairs.GroupBy(s => s.FieldName).Any(g => g.Count() > 1))
                {
                    responses.Add(new ResponseContract(ResponseCodeContract.Failed, "Duplicate data found in Input."));
                    continue;
                }
                var updateData = ToUpdateData(record.InternalId, record.ValuePairs);
                var result = _databaseWriter.Update(username, record.AssetCategory, updateData);

                responses.Add(ToResponse(result));
            }

            return responses;
        }
        #endregion

        #region Dispose
        /// <summary>
        /// No arguments are checked here. Whatever the writer returns goes through the ToResponse
        /// overload that matches its type, so an empty result becomes Success.
        /// </summary>
        public ResponseContract Dispose(string username, string categoryName, DisposalDataContract disposalData)
        {
            var result = _databaseWriter.Dispose(username, categoryName, disposalData);

            return ToResponse(result);
        }

        public IEnumerable<ResponseContract> Dispose(string username, string categoryName, IEnumerable<DisposalDataContract> disposalDatas)
        {
            // The writer answers with keyed results. They are mapped to responses in a dictionary
            // with the same keys, and only the response values are returned, not the keys.
            var actionResults = _databaseWriter.Dispose(username, categoryName, disposalDatas);
            var responseContract = actionResults.ToDictionary(result => result.Key, result => ToResponse(result.Value));
            return responseContract.Values;
        }
        #endregion

        /// <summary>
        /// Returns the value of the first pair named exactly "assetID" (case-sensitive) as a
        /// string. It returns null when the input is null or empty, when no pair has that name, or
        /// when that pair's value is null. The input is turned into an array once, so it is not
        /// enumerated twice.
        /// </summary>
        private string GetAssetId(IEnumerable<FieldValuePairContract> recordData)
        {
            if (recordData == null)
                return null;

            var recordDataEnumerable = recordData as FieldValuePairContract[] ?? recordData.ToArray();

            return recordDataEnumerable.Any()
                ? recordDataEnumerable.Where(field => field.FieldName == "assetID")
                    .Select(field => field.FieldValue != null ? field.FieldValue.ToString() : null).FirstOrDefault()
                : null;
        }
        /// <summary>
        /// Validates in order: category, asset-id rules, field names against the schema, then
        /// repeated names. It builds the dictionary for the writer and maps the stored row back
        /// through the schema's field names. Every failure is thrown as a typed FaultException, not
        /// returned.
        /// </summary>
        public AssetRecordContract Insert(string currentUser, string assetCategory, FieldValuePairContract[] recordData, bool isAutoAssetIdMust = false)
        {
            GuardCategoryData(assetCategory);
            var webSchema = _metadataService.GetWebSchema(assetCategory);
            var assetId = GetAssetId(recordData);
            // When the category does not generate asset ids, the caller must supply a non-empty
            // assetID. Otherwise the insert is refused before any field check runs.
            if (!_databaseWriter.IsAssetIDAutoGenerationOn(assetCategory))
            {
                if (string.IsNullOrEmpty(assetId))
                {
                    string error = "No asset Id specified to perform required operation and Asset id auto generation off for this category.";
                    Log.DebugFormat(error);
                    throw new FaultException<AssetIDAutoGenerationOffFault>(new AssetIDAutoGenerationOffFault(assetCategory), new FaultReason(error));
                }
            }
            // isAutoAssetIdMust refuses any category without auto-generation, even when an asset
            // id was given. With auto-generation on, the flag has no effect.
            if (!_databaseWriter.IsAssetIDAutoGenerationOn(assetCategory))
            {
                if (isAutoAssetIdMust)
                {
                    string error = "Asset id auto generation off for this category.";
                    Log.DebugFormat(error);
                    throw new FaultException<AssetIDAutoGenerationOffFault>(new AssetIDAutoGenerationOffFault(assetCategory), new FaultReason(error));
                }
            }

            // Throws for null or empty recordData, so from here on recordData is known to be
            // non-null with at least one pair.
            GuardInvalidFields(assetCategory, recordData, webSchema);
            #region Duplicate Validation

            // A single pair can't repeat a name, so grouping is skipped.
            if (recordData.Length > 1)
            {
                var result = recordData.GroupBy(s => s.FieldName).Where(g => g.Count() > 1).Select(g => g.Key);
                if (result.Any())
                {
                    var duplicateFault = new DuplicateInputDataFault();
                    foreach (var duplicateItem in result)
                    {
                        {
                            var duplicaterecordValues = recordData.Where(item => item.FieldName == duplicateItem).Select(item => item.FieldValue.ToString()).ToList();

                            var duplicateValues = string.Empty;
                            // Each value is put in front of the text built so far. For values "x"
                            // then "y", "" becomes "x, " and then "y, x, ", so the listed order is
                            // reversed and ends with ", ".
                            duplicateValues = duplicaterecordValues.Aggregate(duplicateValues,
                                   (current, duplicateValue) => string.Format("{0}, {1}", duplicateValue, current));
                            var error =
                                 string.Format("Field name: {0} is having duplicate data values: {1}", duplicateItem, duplicateValues);
                            Log.DebugFormat(error);
                            duplicateFault.DuplicateInputColumns.Add(error);
                        }
                    }
                    if (duplicateFault.DuplicateInputColumns != null && duplicateFault.DuplicateInputColumns.Count > 0)
                    {
                        throw new FaultException<DuplicateInputDataFault>(duplicateFault, new FaultReason("Duplicate data found in Input."));
                    }

                }
            }
            #endregion
            // Safe from duplicate-key errors because repeated names were refused above.
            var preparedData = recordData.ToDictionary(fvp => fvp.FieldName, fvp => (object)fvp.FieldValue);
            AssetRecordContract result1;
            try
            {
                // Only the three writer exceptions below become typed faults; any other exception
                // passes through unchanged.
                result1 = DataHelper.ToAssetRecord(_databaseWriter.Insert(currentUser, assetCategory, preparedData), assetCategory, webSchema.FieldNames);
            }
            catch (CategoryEmptyException ex)
            {
                throw new FaultException<CategoryEmptyFault>(new CategoryEmptyFault() { Message = ex.Message },
                    new FaultReason(ex.Message));
            }
            catch (CategoryNotFoundException ex)
            {
                throw new FaultException<CategoryNotFoundFault>(new CategoryNotFoundFault(ex.CategoryIdentifier),
                    new FaultReason(string.Format("Category with name '{0}' is not enabled for web service.",
                    ex.CategoryIdentifier)));
            }
            catch (InvalidColumnException ex)
            {
                throw new FaultException<InvalidColumnFault>(new InvalidColumnFault(ex.InvalidColumns),
                    new FaultReason(ex.Message));
            }
            return result1;
        }

        /// <summary>
        /// Passes straight to the writer with no category or argument checks.
        /// </summary>
        public void SetKeyPhoto(string currentUser, string assetCategory, int internalId, byte[] keyPhoto)
        {
            _databaseWriter.SetKeyPhoto(currentUser, assetCategory, internalId, keyPhoto);
        }

        /// <summary>
        /// Same as SetKeyPhoto, with no checks before the writer call.
        /// </summary>
        public void SetAssetSpatialData(string currentUser, string category, int uniqueId, GeoPointContract geoPoint)
        {
            _databaseWriter.InsertAssetSpatialPointData(currentUser, category, uniqueId, geoPoint);
        }

        #region Split / Merge

        /// <summary>
        /// Delegates to the register functions and maps their result the same way as Update and
        /// Dispose.
        /// </summary>
        public ResponseContract Split(string username, string categoryTableName, int internalId, string[] assetIds, DateTime effectiveDate)
        {
            var result = _registerFunctions.Split(username, categoryTableName, internalId, assetIds, effectiveDate);
            return ToResponse(result);
        }

        public ResponseContract Merge(string username, string categoryTableName, int internalId, int[] internalIds,
            DateTime effectiveDate)
        {
            var result = _registerFunctions.Merge(username, categoryTableName, internalId, internalIds, effectiveDate);
            return ToResponse(result);
        }

        #endregion

        /// <summary>
        /// Works like Insert for FieldValuePair input, with two differences. A null or empty array
        /// is refused before conversion. The assetID must always be present and non-empty, whatever
        /// the category's auto-generation setting.
        /// </summary>
        public AssetRecord InsertRecord(string currentUser, string assetCategory, FieldValuePair[] recordData)
        {
            GuardCategoryData(assetCategory);
            var webSchema = _metadataService.GetWebSchema(assetCategory);

            if (recordData == null)
            {
                var error = "There are no criteria to perform required operation.";
                Log.DebugFormat(error);
                throw new FaultException<InvalidColumnFault>(new InvalidColumnFault(), new FaultReason(error));
            }

            if (!recordData.Any())
            {
                string error = "There are no criteria to perform required operation.";
                Log.DebugFormat(error);
                throw new FaultException<InvalidColumnFault>(new InvalidColumnFault(), new FaultReason(error));
            }

            // GuardInvalidFields accepts only the contract type, so the pairs are copied into that
            // form just for validation. The original array is still what gets inserted.
            var assetUserDataCollection = new List<FieldValuePairContract>();
            foreach (var fieldValuePair in recordData)
            {
                assetUserDataCollection.Add(ToFieldValuePairContract(fieldValuePair));
            }

            GuardInvalidFields(assetCategory, assetUserDataCollection, webSchema);

            #region Duplicate Validation

            if (recordData.Length > 1)
            {
                var result = recordData.GroupBy(s => s.FieldName).Where(g => g.Count() > 1).Select(g => g.Key);
                if (result.Any())
                {
                    var duplicateFault = new DuplicateInputDataFault();
                    foreach (var duplicateItem in result)
                    {
                        {
                            var duplicaterecordValues = recordData.Where(item => item.FieldName == duplicateItem).Select(item => item.FieldValue.ToString()).ToList();

                            var duplicateValues = string.Empty;
                            duplicateValues = duplicaterecordValues.Aggregate(duplicateValues,
                                   (current, duplicateValue) => string.Format("{0}, {1}", duplicateValue, current));
                            var error =
                                 string.Format("Field name: {0} is having duplicate data values: {1}", duplicateItem, duplicateValues);
                            Log.DebugFormat(error);
                            duplicateFault.DuplicateInputColumns.Add(error);
                        }
                    }
                    if (duplicateFault.DuplicateInputColumns != null && duplicateFault.DuplicateInputColumns.Count > 0)
                    {
                        throw new FaultException<DuplicateInputDataFault>(duplicateFault, new FaultReason("Duplicate data found in Input."));
                    }

                }
            }
            #endregion

            // FirstOrDefault over booleans gives false when no pair is named "assetID", so a
            // missing field and an empty value both fail. FieldName can't be null here, because
            // GuardInvalidFields has already refused null or empty names.
            var haveAssetIdField = recordData.Where(fieldValuePairItem => fieldValuePairItem.FieldName.Equals("assetID")).Select(fieldValuePairItem => fieldValuePairItem.FieldValue != null && !string.IsNullOrEmpty(fieldValuePairItem.FieldValue.ToString())).FirstOrDefault();
            if (!haveAssetIdField)
            {
                var message = string.Format("No asset Id specified for category: {0} to perform required operation", assetCategory);
                Log.DebugFormat(message);
                throw new FaultException<AssetNotFoundFault>(new AssetNotFoundFault(assetCategory, string.Empty), new FaultReason(message));
            }

            var insertData = recordData.ToDictionary(fvp => fvp.FieldName, fvp => (object)fvp.FieldValue);
            AssetRecord assetRecord;
            try
            {
                // Uses To15AssetRecord instead of ToAssetRecord, so the caller gets an AssetRecord
                // rather than the contract type.
                assetRecord = DataHelper.To15AssetRecord(_databaseWriter.Insert(currentUser, assetCategory, insertData), assetCategory, webSchema.FieldNames);
            }
            catch (CategoryEmptyException ex)
            {
                throw new FaultException<CategoryEmptyFault>(new CategoryEmptyFault() { Message = ex.Message },
                    new FaultReason(ex.Message));
            }
            catch (CategoryNotFoundException ex)
            {
                throw new FaultException<CategoryNotFoundFault>(new CategoryNotFoundFault(ex.CategoryIdentifier),
                    new FaultReason(string.Format("Category with name '{0}' is not enabled for web service.",
                    ex.CategoryIdentifier)));
            }
            catch (InvalidColumnException ex)
            {
                throw new FaultException<InvalidColumnFault>(new InvalidColumnFault(ex.InvalidColumns),
                    new FaultReason(ex.Message));
            }
            return assetRecord;
        }

        #region .tmpl 15
        /// <summary>
        /// Unlike the contract batch, this one validates each record and answers each failure
        /// alone, but a null or empty batch fails as a whole.
        /// </summary>
        public IEnumerable<Response> Update(string username, IEnumerable<AssetRecord> records)
        {
            if (string.IsNullOrEmpty(username))
            {
                return new[] { new Response(ResponseCode.Failed, "Username is invalid.") };
            }

            // A single null record rejects the entire batch with one response, before any record
            // is written.
            if (records == null || !records.Any() || records.Any(r => r == null))
            {
                return new[] { new Response(ResponseCode.Failed, "Asset record can not be <null>.") };
            }

            var responses = new List<Response>();

            foreach (var record in records)
            {
                // A record that fails validation gets a failure response of its own and is not
                // written; the other records of the batch are still updated and answered.
                var recordError = record.GetErrorMessage();
                if (!string.IsNullOrEmpty(recordError))
                {
                    responses.Add(new Response(ResponseCode.Failed, string.Format("{0} Because: {1}", "Record is invalid.", recordError)));
                    continue;
                }
                if (record.ValuePairs.GroupBy(s => s.FieldName).Any(g => g.Count() > 1))
                {
                    responses.Add(new Response(ResponseCode.Failed, "Duplicate data found in Input."));
                    continue;
                }
                // Pairs are converted to the contract form because ToUpdateData and the writer
                // accept only that type.
                var assetUpdateData = new List<FieldValuePairContract>();

                foreach (var fieldValuePair in record.ValuePairs)
                {
                    assetUpdateData.Add(ToFieldValuePairContract(fieldValuePair));
                }

                var updateData = ToUpdateData(record.InternalId, assetUpdateData);
                var result = _databaseWriter.Update(username, record.AssetCategory, updateData);
                responses.Add(ToResponse_15(result));
            }

            return responses;
        }

        private FieldValuePairContract ToFieldValuePairContract(FieldValuePair fieldValuePair)
        {
            return new FieldValuePairContract(fieldValuePair.FieldName, fieldValuePair.FieldValue);
        }

        private FieldValuePair ToFieldValuePair(FieldValuePairContract contract)
        {
            return new FieldValuePair(contract.FieldName, contract.FieldValue);
        }

        /// <summary>
        /// Only the first error's message is kept and the details object is not attached. For
        /// example, errors "A" and "B" give Failed with Message "A".
        /// </summary>
        private static Response ToResponse_15(ResponseDetailsContract details)
        {
            if (details == null || !details.Errors.Any())
            {
                return new Response(ResponseCode.Success);
            }
            return new Response(ResponseCode.Failed)
            {
                Message = details.Errors.FirstOrDefault().Message
            };
        }

        /// <summary>
        /// Copies the category, internal id, disposed flag and each value pair. Other members of
        /// the contract are not carried over.
        /// </summary>
        public AssetRecord ConvertToAssetRecord(AssetRecordContract contract)
        {
            var record = new AssetRecord(contract.AssetCategory, contract.InternalId)
            {
                IsDisposed = contract.IsDisposed
            };

            var valuePairs = new List<FieldValuePair>();
            foreach (var valuePair in contract.ValuePairs)
            {
                valuePairs.Add(ToFieldValuePair(valuePair));
            }

            record.ValuePairs = valuePairs;

            return record;
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// A repeated field name makes ToDictionary throw an ArgumentException. The updates answer
        /// such a record as failed before calling this.
        /// </summary>
        private static DatabaseWriter.UpdateData ToUpdateData(int internalId, IEnumerable<FieldValuePairContract> fieldValuePairs)
        {
            // Values are cast to object so the dictionary is Dictionary<string, object>, whatever
            // type each value has.
            var insertData = fieldValuePairs.ToDictionary(fvp => fvp.FieldName, fvp => (object)fvp.FieldValue);
            return new DatabaseWriter.UpdateData(internalId, insertData);
        }

        /// <summary>
        /// A null or empty string means success. Any other text becomes the failure message; for
        /// example, "locked" gives Failed with "locked".
        /// </summary>
        private static ResponseContract ToResponse(string actionResult)
        {
            if (string.IsNullOrEmpty(actionResult))
            {
                return new ResponseContract(ResponseCodeContract.Success);
            }
            return new ResponseContract(ResponseCodeContract.Failed, actionResult);
        }

        /// <summary>
        /// Unlike ToResponse_15, a failure keeps the full details object, so every error reaches
        /// the caller.
        /// </summary>
        private static ResponseContract ToResponse(ResponseDetailsContract details)
        {
            return details == null || !details.Errors.Any()
                ? new ResponseContract(ResponseCodeContract.Success)
                : new ResponseContract(ResponseCodeContract.Failed) { Details = details };
        }

        /// <summary>
        /// Throws a CategoryEmptyFault for a missing name, or a CategoryNotFoundFault when the
        /// metadata service has no web schema for it. Callers fetch the schema again afterwards.
        /// </summary>
        private void GuardCategoryData(string categoryName)
        {
            if (string.IsNullOrEmpty(categoryName))
            {
                throw new FaultException<CategoryEmptyFault>(new CategoryEmptyFault()
                                                                 {
                                                                     Message = "There is no Asset category specified in query to perform required operation"
                                                                 },
                                                             new FaultReason("There is no Asset category specified in query to perform required operation"));
            }

            var webSchema = _metadataService.GetWebSchema(categoryName);
            if (webSchema == null)
            {
                throw new FaultException<CategoryNotFoundFault>(new CategoryNotFoundFault(categoryName),
                    new FaultReason(string.Format("Category with name '{0}' is not enabled for web service.", categoryName)));
            }
        }

        /// <summary>
        /// Throws for null or empty criteria. Otherwise it gathers every failed entry from
        /// ValidateFieldValuePairCriteria and throws them all together, so the caller sees every
        /// bad field at once, not only the first.
        /// </summary>
        private void GuardInvalidFields(string categoryName, IEnumerable<FieldValuePairContract> criteria, IWebSchema webSchema)
        {
            string error;
            if (criteria == null || !criteria.Any())
            {
                error = "There are no criteria to perform required operation.";
                Log.DebugFormat(error);
                throw new FaultException<InvalidColumnFault>(new InvalidColumnFault(), new FaultReason(error));
            }
            var resultSet =  ValidateFieldValuePairCriteria(categoryName, criteria, webSchema);
            var searchCriteriaFault = new InvalidColumnFault();
            // Failed entries are keyed by their error text, so InvalidColumns receives messages
            // such as "x field name does not exist in Cat", not bare field names.
            foreach (var validResultSet in resultSet.Where(searchCriteriaItem => searchCriteriaItem.Value == false))
            {
                searchCriteriaFault.InvalidColumns.Add(validResultSet.Key);
            }
            if (searchCriteriaFault.InvalidColumns != null && searchCriteriaFault.InvalidColumns.Count > 0)
            {
                throw new FaultException<InvalidColumnFault>(searchCriteriaFault,
                    new FaultReason("Invalid criteria."));
            }
        }

        /// <summary>
        /// Builds a map whose keys are either valid field names (true) or error messages (false). A
        /// field is valid only if its name is non-empty and the web schema has a field of that
        /// name.
        /// </summary>
        private static Dictionary<string, bool> ValidateFieldValuePairCriteria(string categoryName, IEnumerable<FieldValuePairContract> criteria, IWebSchema webSchema)
        {
            var resultSet = new Dictionary<string, bool>();
            string error;
            foreach (var field in criteria)
            {
                if (string.IsNullOrEmpty(field.FieldName))
                {
                    error = string.Format("Field name having value: {0} cannot be null", field.FieldValue);
                    Log.WarnFormat(error);

                    resultSet.Add(error, false);
                    continue;   // Problem with this field, don't do any more checking
                }
                var fieldInWebSchema = webSchema.GetField(field.FieldName);
                if (fieldInWebSchema == null)
                {
                    error = string.Format("{0} field name does not exist in {1}",
                           field.FieldName, categoryName);
                    Log.WarnFormat(error);

                    // An unknown name that appears more than once gives a single entry, because
                    // its message is the same each time.
                    if (!resultSet.ContainsKey(error)) { resultSet.Add(error, false); }
                    continue;   // Problem with this field, don't do any more checking
                }
                // A valid name repeated in the input stays one entry. Repeats are refused later by
                // the duplicate checks of the insert methods.
                if (!resultSet.ContainsKey(field.FieldName))
                {
                    resultSet.Add(field.FieldName, true);
                }
            }
            return resultSet;
        }
        #endregion
    }
}
