/*
 * Applies every validator of one metadata object to a data row and records at most one message per
 * field as that row's column error. It first snapshots each field's current error, runs the
 * validators not listed in the table's IgnoreList extended property, collects each failure's
 * message under every field the validator names, and then sets, keeps or clears each field's
 * error.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Cysalix.Common.Util;
using PostSharp.Aspects;
using PostSharp.Extensibility;

namespace MyData.Metadata
{
    /// <summary>
    /// Encapsulates a <see cref="MyData.Metadata.IDataMetadata"/> in order
    /// to apply its' validators onto its' dataset's columns.
    /// </summary>
    /// <remarks>This class assumes that the passed in metadata are the parent of any rows
    /// that it may be asked to check</remarks>
    internal class ValidationInvokerInvoker : IValidationInvoker
    {
        IDataMetadata _metadata;

        public ValidationInvokerInvoker(IDataMetadata metadata) 
        {
            _metadata = metadata;
        }

        public void ApplyTo(System.Data.DataRow dataRow)
        {
            // Rows from another metadata are rejected, since field names are looked up only in
            // this metadata.
            if (!_metadata.IsInstance(dataRow))
            {
                throw new ArgumentException("DataRow must be created by this instance.", "dataRow");
            }

            Dictionary<IFieldItem, string> existingErrors = new Dictionary<IFieldItem, string>();
            Dictionary<IFieldItem, List<String>> errors = new Dictionary<IFieldItem, List<String>>();

            foreach (IFieldItem field in _metadata.Fields)
            {
                // DataRow.GetColumnError returns an empty string for a column with no error, which
                // the later IsNullOrEmpty test treats as no error.
                string existingError = dataRow.GetColumnError(field.RefName);
                existingErrors.Add(field, existingError);
                errors.Add(field, new List<String>());
            }

            // When the property is missing or not a List<IValidator>, the cast gives null and
            // every validator runs.
            List<IValidator> ignoredValidators = dataRow.Table.ExtendedProperties["IgnoreList"] as List<IValidator>;
            

            foreach (IValidator validator in _metadata.GetAllValidators())
            {

                if (ignoredValidators == null || !ignoredValidators.Contains(validator))
                {
                    bool result = validator.Validate(dataRow);
                    if (!result)
                    {
                        foreach (string parameter in validator.Parameters)
                        {
                            IFieldItem field = _metadata.GetFieldItem(parameter);
                            // A validator naming several columns adds its message to each of them.
                            errors[field].Add(validator.ErrorMessage);
                        }
                    }
                }

            }
            string CurrentError = "";

            List<string> validationList = new List<string>();

            foreach (IFieldItem field in existingErrors.Keys)
            {
                existingErrors.TryGetValue(field, out CurrentError);

                errors.TryGetValue(field, out validationList);
                
                // An existing error is kept when it matches any new message; otherwise the first
                // message replaces it. For example, existing "A" with new ["B","A"] stays "A",
                // while new ["B"] sets "B".
                if (validationList.Count > 0)
                {
                    if (String.IsNullOrEmpty(CurrentError))
                    {
                        setError(dataRow, field.RefName, validationList.First<String>());
                    }
                    else if( validationList.FindIndex( ne => ne == CurrentError ) < 0)
                    {
                        setError(dataRow, field.RefName, validationList.First<String>());
                    }
                }
                else
                {
                    // A field with no failing validator has its error cleared through
                    // DataSetHelper.
                    clearError(dataRow, field.RefName);
                }
            }
        }

        private void setError(DataRow row, string columnName, string ErrorMessage)
        {
            row.SetColumnError(columnName, ErrorMessage);
        }

        /// <summary>
        /// Clear any errors that were previously placed on the datarow by this invoker.
        /// </summary>
        private void clearError(DataRow row, string columnName)
        {
            DataSetHelper.ClearValidationError(row, columnName);
        }

    }
}
