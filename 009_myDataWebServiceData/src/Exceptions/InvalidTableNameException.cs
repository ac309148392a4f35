/*
 * Exception carrying only a message; its single constructor requires that message.
 */
using System;

namespace myDataWebService.Data.Exceptions
{
    public class InvalidTableNameException : Exception
    {
        #region Constructor

        public InvalidTableNameException(string message) : base(message)
        {

        }

        #endregion Constructor
    }
}
