using System;
using System.Collections.Generic;
using System.Data;
using Cysalix.Common.Util;

namespace Cysalix.DataExchange.Provider.MapInfo {
    /// <summary>
    /// Read and Write MapInfo Table file , use mitab_c library ( downloaded from http://mitab.maptools.org/ )
    /// </summary>
    public class MapInfoDataProcessor : IDisposable
    {
        /// <summary>
        /// Comes from either open or create, and is released only through Dispose.
        /// </summary>
        private readonly IntPtr _filePtr;

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="filename">MapInfo Data file path</param>
        /// <param name="isReadOnly">Is Reading</param>
        public MapInfoDataProcessor(string filename, bool isReadOnly)
        {
            _filePtr = default(IntPtr);

            // Read mode opens an existing file. Write mode creates a new "tab" file with no
            // projection definition and all four bounds at zero.
            _filePtr = isReadOnly ? MiTabWrapper.mitab_c_open(filename) : 
                                    MiTabWrapper.mitab_c_create(filename, "tab", null, 0d, 0d, 0d, 0d);

            if (_filePtr == default(IntPtr))
            {
                throw new System.IO.IOException("Unable to " + (isReadOnly ? "open" : "create") + " MapInfo file: " + filename);
            }
        }

        /// <summary>
        /// Get the data table from MapInfo Data
        /// </summary>
        /// <returns><see cref="DataTable"/></returns>
        public DataTable GetFeatures()
        {
            var dt = new DataTable();
            int featureCount = MiTabWrapper.mitab_c_get_feature_count(_filePtr);

            // Columns must exist before rows are read, because readFeatureDataRow assigns values
            // by field name.
            readColumnDefinition(dt);

            // Feature ids run from 1 to featureCount inclusive; for example, a count of 3 reads
            // ids 1, 2 and 3.
            for (int i = 1; i <= featureCount; i++)
            {
                DataRow dr = readFeatureDataRow(dt, i);

                dt.Rows.Add(dr);
            }

            return dt;
        }

        /// <summary>
        /// Add string fields
        /// </summary>
        /// <param name="names">Ordered fields' names</param>
        /// <returns>Map of field name and field index</returns>
        public IDictionary<string, int> AddFields(string[] names)
        {
            var kvFeildIndex = new Dictionary<string, int>();
            int index = 0;
            foreach (var name in names)
            {
                // Every field is created as a string of width 255 with precision 0, and is neither
                // indexed nor unique.
                MiTabWrapper.mitab_c_add_field(_filePtr, name, (int) FieldType.TABFT_Char, 255, 0, 0, 0);
                // Duplicate names make Dictionary.Add throw after the native field has already
                // been added. The index is the position in names, counted from 0, and AddFeature
                // uses it as the native field index.
                kvFeildIndex.Add(name, index);
                index++;
            }
            return kvFeildIndex;
        }

        /// <summary>
        /// Add Feature with pairs data<fieldindex, feature value>
        /// </summary>
        /// <param name="pairs"></param>
        public void AddFeature(KeyValuePair<int, string>[] pairs)
        {
            IntPtr hFeature = default(IntPtr);
            try
            {
                // Every row becomes a Point feature; only field values are set on it here.
                hFeature = MiTabWrapper.mitab_c_create_feature(_filePtr, (int) FeatureType.TABFC_Point);

                foreach (var kvPair in pairs)
                {
                    MiTabWrapper.mitab_c_set_field(hFeature, kvPair.Key, kvPair.Value);
                }

                MiTabWrapper.mitab_c_write_feature(_filePtr, hFeature);
            }
            finally
            {
                // The feature is destroyed whether or not the write succeeded. A zero handle means
                // creation returned nothing, so there is nothing to destroy.
                if (hFeature != default(IntPtr))
                {
                    MiTabWrapper.mitab_c_destroy_feature(hFeature);
                }
            }
        }
        
        /// <summary>
        /// Reding data table built by fields' definition
        /// </summary>
        /// <param name="fdt">Empty data table</param>
        private void readColumnDefinition(DataTable fdt)
        {
            var fieldCount = MiTabWrapper.mitab_c_get_field_count(_filePtr);
            for (int i = 0; i < fieldCount; i++)
            {
                var fieldName = MiTabWrapper.mitab_c_get_field_name(_filePtr, i);
                // Every column is typed as string whatever the native field type. Two fields with
                // the same name make Columns.Add throw DuplicateNameException.
                fdt.Columns.Add(fieldName, typeof (string));
            }
        }

        /// <summary>
        /// Built data row from MapInfo Feature
        /// </summary>
        /// <param name="table">Data table</param>
        /// <param name="featureIndex">Feature index in data file</param>
        /// <returns>Data row</returns>
        private DataRow readFeatureDataRow(DataTable table, int featureIndex)
        {
            DataRow dr = table.NewRow();

            IntPtr fp = default(IntPtr);
            try
            {
                fp = MiTabWrapper.mitab_c_read_feature(_filePtr, featureIndex);

                var fieldCount = MiTabWrapper.mitab_c_get_field_count(_filePtr);
                for (int i = 0; i < fieldCount; i++)
                {
                    var fieldName = MiTabWrapper.mitab_c_get_field_name(_filePtr, i);
                    var strFieldValue = MiTabWrapper.mitab_c_get_field_as_string(fp, i);
                    // Values are trimmed of surrounding whitespace, for example "12  " becomes
                    // "12".
                    dr[fieldName] = strFieldValue.Trim();
                }
            }
            finally
            {
                if (fp != default(IntPtr))
                {
                    MiTabWrapper.mitab_c_destroy_feature(fp);
                }
            }
            return dr;
        }

        /// <summary>
        /// Makes repeated Dispose calls close the handle only once.
        /// </summary>
        private bool _disposed;

        /// <summary>
		/// Release All resources
		/// </summary>
        public void Dispose()
        {
            Dispose(true);
            // After explicit disposal the finalizer is not run.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases the MapInfo file handle
        /// </summary>
        /// <param name="disposing"></param>
        internal void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    // A zero handle means open or create returned nothing, so no close call is
                    // made.
                    if (_filePtr != default(IntPtr))
                    {
                        MiTabWrapper.mitab_c_close(_filePtr);
                    }
                }
                _disposed = true;
            }
        }

        /// <summary>
        /// Destructor
        /// </summary>
        ~MapInfoDataProcessor()
        {
            // The finalizer calls the public Dispose, which passes true, so the handle is also
            // closed when the finalizer runs.
            Dispose();
        }
    }
}
