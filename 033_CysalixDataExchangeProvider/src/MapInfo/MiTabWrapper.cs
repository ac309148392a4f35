/*
 * Declares the native mitab64.dll functions that MapInfoDataProcessor uses to open or create .tab
 * files, read fields and features, and write features. The file handle from open or create feeds
 * the file-level calls and is released with mitab_c_close, and each feature handle is released
 * with mitab_c_destroy_feature. Strings go in as ANSI and come back through private IntPtr imports
 * that the public helpers copy.
 */
using System;
using System.Runtime.InteropServices;

namespace Cysalix.DataExchange.Provider.MapInfo {
    // wrapper minitab dll and expose all those functions which we have used in our project 
    class MiTabWrapper {
        /// <summary>
        /// MapInfoDataProcessor treats a zero result from this or mitab_c_create as failure and
        /// throws an IOException.
        /// </summary>
        [DllImport("mitab64.dll")]
        public static extern IntPtr mitab_c_open([MarshalAs(UnmanagedType.LPStr)] string filename);

        [DllImport("mitab64.dll")]
        public static extern void mitab_c_close(IntPtr mitab_handle);

        /// <summary>
        /// Called with "tab", a null projection definition and all four bounds set to zero.
        /// </summary>
        [DllImport("mitab64.dll")]
        public static extern IntPtr mitab_c_create([MarshalAs(UnmanagedType.LPStr)] string filename,
                                                   [MarshalAs(UnmanagedType.LPStr)] string mif_or_tab,
                                                   [MarshalAs(UnmanagedType.LPStr)] string mif_projectiondef,
                                                   double north, double south, double east, double west);

        [DllImport("mitab64.dll")]
        public static extern int mitab_c_getlibversion();

        [DllImport("mitab64.dll")]
        public static extern IntPtr mitab_c_write_feature(IntPtr handle, IntPtr feature);

        /// <summary>
        /// GetFeatures reads ids 1 through mitab_c_get_feature_count, and the returned feature must
        /// be destroyed after use.
        /// </summary>
        [DllImport("mitab64.dll")]
        public static extern IntPtr mitab_c_read_feature(IntPtr handle, int feature_id);

        [DllImport("mitab64.dll")]
        public static extern void mitab_c_destroy_feature(IntPtr feature);

        [DllImport("mitab64.dll")]
        public static extern IntPtr mitab_c_create_feature(IntPtr handle, int feature_type);

        [DllImport("mitab64.dll")]
        public static extern int mitab_c_get_feature_count(IntPtr handle);

        [DllImport("mitab64.dll")]
        public static extern void mitab_c_set_field(IntPtr feature, int field_index, [MarshalAs(UnmanagedType.LPStr)] string value);

        [DllImport("mitab64.dll")]
        public static extern int mitab_c_get_field_count(IntPtr handle);

        [DllImport("mitab64.dll")]
        public static extern FieldType mitab_c_get_field_type(IntPtr handle, int field);

        [DllImport("mitab64.dll")]
        public static extern int mitab_c_get_field_width(IntPtr handle, int field);

        /// <summary>
        /// AddFields records indexes 0, 1, 2 and so on in the order the fields are added here.
        /// </summary>
        [DllImport("mitab64.dll")]
        public static extern IntPtr mitab_c_add_field(IntPtr handle, [MarshalAs(UnmanagedType.LPStr)] String field_name,
                                                      int field_type, int width, int precision, int indexed, int unique);
        /// <summary>
        /// Imported as IntPtr rather than string, so the marshaller does not try to free the
        /// library-owned buffer; the public wrapper copies the text.
        /// </summary>
        [DllImport("mitab64.dll", EntryPoint = "mitab_c_get_field_name")]
        private static extern IntPtr _mitab_c_get_field_name(IntPtr handle, int field);
        [DllImport("mitab64.dll", EntryPoint = "mitab_c_get_field_as_string")]
        private static extern IntPtr _mitab_c_get_field_as_string(IntPtr feature, int field);
        [DllImport("mitab64.dll")]
        public static extern Double mitab_c_get_field_as_double(IntPtr feature, int field);

        public static string mitab_c_get_field_name(IntPtr handle, int field) 
        {
            return Marshal.PtrToStringAnsi(_mitab_c_get_field_name(handle, field));
        }

        /// <summary>
        /// Used for each field of each feature in readFeatureDataRow; the managed copy stays valid
        /// after the feature is destroyed.
        /// </summary>
        public static string mitab_c_get_field_as_string(IntPtr feature, int field)
        {
            return Marshal.PtrToStringAnsi(_mitab_c_get_field_as_string(feature, field));
        }
    }
}
