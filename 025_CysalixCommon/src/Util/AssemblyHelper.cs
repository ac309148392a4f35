using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq.Expressions;
using System.Reflection;

namespace Cysalix.Common.Util
{
    public class AssemblyHelper
    {
        public static bool CopyResourceToFile(Assembly targetAssembly, string resourceName, string fileName)
        {
            var assemblyName = targetAssembly.GetName().Name;
            // Manifest names are the assembly name plus the resource path with dots, e.g. "App"
            // and "Files.a.txt" give "App.Files.a.txt".
            var manifestResourceName = assemblyName + "." + resourceName;

            using (var inStream = targetAssembly.GetManifestResourceStream(manifestResourceName))
            {
                // Returns false before creating the file, so a missing resource never leaves an
                // empty file.
                if (inStream == null) return false;
                
                // FileMode.Create overwrites an existing file.
                using (Stream outStream = new FileStream(fileName, FileMode.Create))
                {
                    var buffer = new byte[32768];
                    int bytesRead;

                    // Copies in 32 KB chunks until Read returns 0; only bytesRead bytes of each
                    // chunk are written.
                    while ((bytesRead = inStream.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        outStream.Write(buffer, 0, bytesRead);
                    }

                    return true;
                }
            }
        }
    }

    #region Common

    /// <summary>
    /// Asset's event arguments for deletion
    /// </summary>
    public class AssetDeletionEventArgs : EventArgs
    {
        private readonly string _assetCategoryIdentifier;
        private readonly string _assetId;
        private readonly DateTime? _archiveTimeStamp;

        /// <summary>
        /// Construct AssetDeletionEventArgs with all its properties passed in via constructor.
        /// </summary>
        /// <param name="categoryIdentifier">Using either category id or category name as the identifier of asset type</param>
        /// <param name="assetId">Asset's id</param>
        /// <param name="archiveTimeStamp">Time Stamp of archived asset</param>
        public AssetDeletionEventArgs(string categoryIdentifier, string assetId, DateTime? archiveTimeStamp)
        {
            if (string.IsNullOrEmpty(categoryIdentifier))
            {
                // The identifier and id are required; an empty string is rejected as well as null.
                throw new ArgumentNullException(categoryIdentifier);
            }

            if (string.IsNullOrEmpty(assetId))
            {
                throw new ArgumentNullException(assetId);
            }

            if (archiveTimeStamp != null)
            {
                // Null means not archived; a supplied value must not be DateTime.MinValue.
                if (archiveTimeStamp.Value == DateTime.MinValue)
                {
                    throw new ArgumentException("Archive time-stamp was specified but with in-valid value.", "archiveTimeStamp");
                }
            }

            _assetCategoryIdentifier = categoryIdentifier;
            _assetId = assetId;
            _archiveTimeStamp = archiveTimeStamp;
        }

        /// <summary>
        /// Using either category id or category name as the identifier of asset type
        /// </summary>
        public string AssetCategoryIdentifier
        {
            get { return _assetCategoryIdentifier; }
        }

        /// <summary>
        /// Asset's id
        /// </summary>
        public string AssetId
        {
            get { return _assetId; }
        }

        /// <summary>
        /// Null if the asset is not archived before deletion, otherwise store the time-stamp when the inventory is being archived
        /// </summary>
        public DateTime? CurrentArchiveTimeStamp
        {
            get { return _archiveTimeStamp; }
        }
    }



    /// <summary>
    /// Provides utility methods for Cysalix products
    /// </summary>
    public class CysalixUtilities
    {
        #region Visual Studio Property Grid Design Time support

        private const string visualStudioProcessName = "devenv";

        /// <summary>
        /// Convert value by type descriptor
        /// </summary>
        /// <param name="inputValue"></param>
        /// <param name="requiredType"></param>
        /// <returns></returns>
        public static object ConvertValue(object inputValue, Type requiredType)
        {
            // Null, null type or a value whose text is empty is returned unchanged.
            if (requiredType == null || inputValue == null || string.IsNullOrEmpty(inputValue.ToString()))
            {
                return inputValue;
            }

            var converter = TypeDescriptor.GetConverter(requiredType);
            object returnValue;
            // Any value the converter cannot take, reject or convert is returned unchanged rather
            // than throwing.
            if (converter.CanConvertFrom(inputValue.GetType()))
            {

                if (converter.IsValid(inputValue))
                {
                    try
                    {
                        returnValue = converter.ConvertFrom(inputValue);
                    }
                    catch (Exception)
                    {
                        return inputValue;
                    }
                }
                else
                {
                    return inputValue;
                }
            }
            else
            {
                return inputValue;
            }

            return returnValue;
        }

        /// <summary>
        /// Get default value for given data type, null if the data type accept null value.
        /// </summary>
        /// <param name="dataType"></param>
        /// <returns></returns>
        public static object GetDefaultValue(Type dataType)
        {
            if (AcceptsNull(dataType))
            {
                return null;
            }
            // Only non-nullable value types reach here, so a parameterless instance always exists,
            // e.g. 0 for int.
            return Activator.CreateInstance(dataType);
        }

        /// <summary>
        /// finds out whether the type is nullable
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static bool IsNullableType(Type type)
        {
            return (type.IsGenericType && type.GetGenericTypeDefinition().Equals(typeof(Nullable<>)));
        }

        /// <summary>
        /// Determines whether the specified data type can hold a null value
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static bool AcceptsNull(Type type)
        {
            if (!type.IsValueType)
            {
                // Reference types always accept null.
                return true; // ref type
            }
            if (IsNullableType(type))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Inspect the given object - used by Visual Studio's property grid
        /// </summary>
        /// <param name="obj"></param>
        public static void InspectObject(object obj)
        {
            foreach (PropertyDescriptor descriptor in TypeDescriptor.GetProperties(obj))
            {
                string name = descriptor.Name;
                object value = descriptor.GetValue(obj);
            }
        }

        public static bool IsVisualStudioDesignTime
        {
            get
            {
                // True only when the host process is the Visual Studio executable, i.e. a designer
                // is loading the component.
                return Process.GetCurrentProcess().ProcessName == visualStudioProcessName;
            }
        }
        #endregion

        #region Lambda Expression

        public static string GetPropertyName<T, V>(Expression<Func<T, V>> expression)
        {
            // Only a direct member access such as x => x.Name is accepted; a boxing conversion for
            // value-type properties is a Convert node and throws here.
            if (expression.Body.NodeType != ExpressionType.MemberAccess)
            {
                throw new NotSupportedException("Only support property accessor");
            }

            // Retrieve the lambda body
            var body = (MemberExpression)expression.Body;

            return body.Member.Name;
        }

        #endregion Lambda Expression
    }
#endregion Common
}
