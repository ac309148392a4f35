/*
 * Exception whose message puts the component name into a fixed "schema does not match" template.
 */
using System;

namespace MyData.DatabaseCheckers.Exceptions
{
    internal class XPODatabaseCheckException : Exception
    {
        private const String ERROR_MESSAGE = "{0} database schema does not match";

        public XPODatabaseCheckException(String componentName) :
            base(String.Format(ERROR_MESSAGE, componentName))
        {
        }
    }
}
