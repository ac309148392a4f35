/*
 * Shared message texts; being const, they are copied into calling assemblies at compile time, so
 * edits need those callers rebuilt.
 */
namespace myDataWebService.Data.Exceptions
{
    public class ErrorMessages
    {
        public const string Invalid_Username = "Username is invalid.";
        public const string Username_Not_Found = "Username does not exist.";
        public const string No_Record = "Asset record can not be <null>.";
        public const string Invalid_Record = "Record is invalid.";     
    }
}
