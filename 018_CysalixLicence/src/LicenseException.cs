/*
 * Exception types for licensing: a general base exception and a license-specific subclass thrown
 * by the loaders and content classes, each with an optional inner exception.
 */
using System;

namespace Cysalix.Licence
{
    public class CException : Exception 
    {
        public CException() 
        { }

        public CException(string msg) : base(msg) 
        { }

        public CException(string msg, Exception innerEx) : base(msg, innerEx) 
        { }
    }

    public class LicenseException : CException
    {
        public LicenseException(string message)
            : base(message)
        { }

        public LicenseException(string message, Exception inner)
            : base(message, inner)
        { }
    }
}
