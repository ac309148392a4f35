using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Cysalix.Data.Database.DataManager
{
    /// <summary>
    /// Loads and saves one table through a BindingSource and tracks changes to the current object.
    /// </summary>
    public interface IDataManager
    {
        string TableName { get; }
        BindingSource BindingSource { get; }

        IEnumerable<object> GetData();

        /// <summary>
        /// Returns only the rows that match the WherePackage.
        /// </summary>
        IEnumerable<object> GetData(WherePackage wherePackage);

        /// <summary>
        /// Saves changes to the table, writing them to the file system (or database, webservice);
        /// version checking is the default
        /// </summary>
        void SaveChanges();

        /// <summary>
        /// Saves changes to the table, writing them to the file system (or database, webservice)
        /// </summary>
        /// <param name="withConcurrency">Indicates whether to use concurrency management - if false, will simply overwrite database records</param>
        void SaveChanges(bool withConcurrency);

        /// <summary>
        /// Throws away unsaved changes.
        /// </summary>
        void RevertChanges();

        void ReloadCurrentObject();
        /// <summary>
        /// Reports whether the current object has unsaved edits, for example before leaving it or
        /// reloading it.
        /// </summary>
        bool CurrentObjectHasChanges();
    }
}
