/*
 * Exception that records the category identifier it concerns and keeps that identifier through
 * runtime serialization with the ISerializable pattern: GetObjectData writes it and the protected
 * constructor reads it back.
 */
using System;
using System.Runtime.Serialization;

namespace myDataWebService.Data.Exceptions
{
    [Serializable]
    public class CategoryNotFoundException : Exception
    {
        #region Public Properties

        public string CategoryIdentifier { get; set; }
               
        #endregion Public Properties

        #region Constructor

        public CategoryNotFoundException()
        {
        }

        public CategoryNotFoundException(string assetCategory, string message) :  base (message)
        {
            CategoryIdentifier = assetCategory;
        }

        public CategoryNotFoundException(string assetCategory, string message, Exception innerException) :  base (message, innerException)
        {
            CategoryIdentifier = assetCategory;
        }

        /// <summary>
        /// Called by the formatter during deserialization; the key must match the one written in
        /// GetObjectData, or GetString throws.
        /// </summary>
        protected CategoryNotFoundException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            if (info != null)
            {
                CategoryIdentifier = info.GetString("CategoryIdentifier");
            }
        }

        #endregion Constructor

        #region Overridden Methods

        /// <summary>
        /// Writes the base exception state first, then the identifier under the same key that the
        /// serialization constructor reads.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            if (info != null)
            {
                info.AddValue("CategoryIdentifier", CategoryIdentifier);
            }
        }

        #endregion Overridden Methods
 
    }
}
