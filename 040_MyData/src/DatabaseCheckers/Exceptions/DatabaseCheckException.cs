/*
 * Defines the exception for a database whose table structure does not match, with either a
 * table-specific message or a generic one.
 */
using System;

namespace MyData.DatabaseCheckers.Exceptions
{
    /// <summary>
    /// DatabaseCheckException
    /// </summary>
    class DatabaseCheckException : Exception
    {
        #region Fields

        /// <summary>
        /// {0} takes the table name; a null name leaves the parentheses empty, since string.Format
        /// writes nothing for a null argument.
        /// </summary>
        private const string ERROR_MESSAGE = "Database table structure ({0}) does not match";

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="tableName">Table name</param>
        public DatabaseCheckException(string tableName) :
            base(string.Format(ERROR_MESSAGE, tableName))
        {
        }

        /// <summary>
        /// DatabaseCheckException
        /// </summary>
        public DatabaseCheckException() :
            base("Incorrect database structure")
        {
        }

        #endregion
    }
}
