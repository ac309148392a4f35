/*
 * Exception with a single constructor that requires a message and passes it to the base Exception.
 */
using System;

namespace myDataWebService.Data.Exceptions
{
    public class NoCategoryFound : Exception
    {
        #region Constructor

        public NoCategoryFound(string message)
            :  base (message)
        {
        }

        #endregion Constructor
    }
}
