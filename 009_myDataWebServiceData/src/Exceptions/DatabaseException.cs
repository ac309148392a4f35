/*
 * Exception that wraps a lower-level exception with a message; its only constructor requires both
 * and keeps the original as InnerException.
 */
using System;

// ReSharper disable CheckNamespace
namespace myDataWebService.Data.Exceptions
// ReSharper restore CheckNamespace
{
    public class DatabaseException : Exception
    {
        #region Constructor

        public DatabaseException(string message, Exception originalException)
            :  base (message,originalException)
        {
        }

        #endregion Constructor

    }
}
