/*
 * Application-specific exception type offering the three standard Exception constructors and no
 * extra state.
 */
using System;

namespace Cysalix.Common.Util
{
    public class CException : Exception
    {
        public CException() { }

        public CException(string msg) : base(msg)
        {
        } 

        public CException(string msg, Exception innerEx) : base(msg, innerEx)
        {
        }  
    }
}
