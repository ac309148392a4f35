/*
 * Defines the exception for database data that is out of date, with either a table-specific
 * message or a generic one.
 */
using System;
using DevExpress.Xpo;


namespace MyData.DatabaseCheckers.Exceptions
{
    /// <summary>
    /// DatabaseDataException
    /// </summary>
    class DatabaseDataException : Exception
    {
        #region Fields

        /// <summary>
        /// {0} receives the table name; for example, "Assets" yields "Database data for (Assets) is
        /// not update to date".
        /// </summary>
        private const string ERROR_MESSAGE = "Database data for ({0}) is not update to date";

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="tableName">Table name</param>
        public DatabaseDataException(string tableName) :
            base(string.Format(ERROR_MESSAGE, tableName))
        {
        }

        /// <summary>
        /// DatabaseDataException
        /// </summary>
        public DatabaseDataException() :
            base("Incorrect database data")
        {
        }

        #endregion
    }
}
