/*
 * Exception that reports the database version and the client version in its message and keeps the
 * underlying failure as its inner exception.
 */
using System;

namespace MyData.DatabaseCheckers.Exceptions
{
    internal class MyDataVersionCheckException : Exception
    {
        private const String ErrorMessage = "Database myData version ({0}) mismatch with client ({1})";

        public MyDataVersionCheckException(String databaseVersion, String clientVersion, Exception innerException) :
            base(String.Format(ErrorMessage, databaseVersion, clientVersion), innerException)
        {
        }
    }
}
