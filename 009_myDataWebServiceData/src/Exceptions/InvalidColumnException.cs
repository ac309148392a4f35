/*
 * Exception that carries a list of column names. Each constructor creates InvalidColumns, so the
 * list starts empty rather than null, and the overloads that take names copy them into it.
 */
using System;
using System.Collections.Generic;

namespace myDataWebService.Data.Exceptions
{
    public class InvalidColumnException : Exception
    {
        public InvalidColumnException()
        {
            InvalidColumns = new List<string>();
        }

        public InvalidColumnException(string message) : base(message)
        {
            InvalidColumns = new List<string>();
        }

        /// <summary>
        /// List.AddRange throws ArgumentNullException if lstInvalidColumns is null; the names are
        /// copied, so later changes to the source list do not reach the exception.
        /// </summary>
        public InvalidColumnException(string message, IEnumerable<string> lstInvalidColumns) : base(message)
        {
            InvalidColumns = new List<string>();
            InvalidColumns.AddRange(lstInvalidColumns);
        }

        public InvalidColumnException(string message, IEnumerable<string> lstInvalidColumns, Exception innerException) : base(message, innerException)
        {
            InvalidColumns = new List<string>();
            InvalidColumns.AddRange(lstInvalidColumns);
        }

        public List<string> InvalidColumns { get; set; }
    }
}
