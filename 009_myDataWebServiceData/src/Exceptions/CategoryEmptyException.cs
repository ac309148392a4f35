/*
 * Exception carrying a message, which the message-taking constructors store both in the base
 * Exception and in this class's own Message property.
 */
using System;

namespace myDataWebService.Data.Exceptions
{
    public class CategoryEmptyException : Exception
    {
        #region Public Properties

        /// <summary>
        /// Hides Exception.Message; code holding this object as Exception reads the base message,
        /// and the parameterless constructor leaves this property null.
        /// </summary>
        public string Message { get; set; }

        #endregion Public Properties

        #region Constructor

        public CategoryEmptyException()
        {
        }

        public CategoryEmptyException(string message) :  base (message)
        {
            Message = message;
        }
        public CategoryEmptyException(string message, Exception innerException) :  base (message, innerException)
        {
            Message = message;
        }

        #endregion Constructor
    }
}
