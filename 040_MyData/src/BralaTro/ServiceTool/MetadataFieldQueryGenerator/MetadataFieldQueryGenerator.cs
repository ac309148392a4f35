using MyData.Components.Component;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace MyData.ServiceTool.MetadataFieldQueryGenerator
{
    /// <summary>
    /// Generates select queries to populate metadata fields for the given list of fields and metadata.
    /// </summary>
    public static class MetadataFieldQueryGenerator
    {
        private const string METADATA_NAME = "{MetadataName}";

        /// <summary>
        /// generates a query
        /// </summary>
        /// <param name="metadata"></param>
        /// <param name="tableNameSuffix"></param>
        /// <param name="includeCalculatedFields"></param>
        /// <param name="beginQuery"></param>
        /// <param name="selectedFields"></param>
        /// <param name="fieldSuffix"></param>
        /// <param name="endQuery"></param>
        /// <returns></returns>
        public static string GeneratQuery(IMetadata metadata, string tableNameSuffix, bool includeCalculatedFields, string beginQuery, IEnumerable<string> selectedFields, string fieldSuffix, string endQuery)
        {
            StringBuilder sb = new StringBuilder();

            // intersect data metadata field names with the input given
            var validFields = selectedFields.Where(fname =>
                {
                    // Unknown names are dropped silently. Order and duplicates of selectedFields
                    // are kept.
                    if (!metadata.DataMetadata.ContainsField(fname))
                        return false;

                    var field = metadata.DataMetadata.GetFieldItem(fname);

                    // cannot be an internal field
                    if (field.IsInternal)
                        return false;


                    // if includeCalculatedFields is false then skip fields that are not persistent
                    if (!field.IsPersistent && !includeCalculatedFields)
                        return false;

                    return true;
                }).ToArray();


            // The placeholder is replaced right after this append, so only the opening text gets
            // the table name plus suffix. Fields and endQuery come later and keep any placeholder
            // unchanged.
            sb.Append(beginQuery).Append(" ");
            // replace the metadata name placeholder with the table name
            sb.Replace(METADATA_NAME, string.Format(metadata.DataMetadata.TableName + "{0}", tableNameSuffix));
            foreach (var field in validFields)
            {
                sb.Append(string.Format("[{0}] {1}, ", field, fieldSuffix));
            }
            if (validFields.Any())
            {
                // Each field ends with ", ", so this trims only the final separator, e.g. "[A] x,
                // [B] x, " becomes "[A] x, [B] x". With no fields nothing was appended, so nothing
                // is removed.
                sb.Remove(sb.Length - 2, 2); // remove last comma and incomplete white space
            }
            sb.Append(endQuery);
            sb.AppendLine();

            return sb.ToString();
        }
    }
}
