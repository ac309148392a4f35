/*
 * Result codes with no serialization attributes; casts between enums go by these numbers.
 */
namespace myDataWebService.Data
{
    public enum ResponseCode
    {
        Success = 0,
        Failed = 1,
        Unavailable = 3
    }
}
