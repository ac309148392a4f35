/*
 * Raised when a delete is blocked; the message names the count and kind of linked objects.
 */
using System;

namespace MyData.MyWork.Exceptions
{
    public class MyWorkCanNotDeleteException : Exception
    {
        public MyWorkCanNotDeleteException(string objectName, int objectCount) : base(String.Format("There are {0} {1} linked with the record you want to delete", objectCount, objectName))
        {

        }
    }
}
