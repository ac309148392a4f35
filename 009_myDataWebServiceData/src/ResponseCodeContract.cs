using System.Runtime.Serialization;

namespace myDataWebService.Data
{
    /// <summary>
    /// Numeric values mirror ResponseCode so a cast between the two keeps meaning, including the
    /// gap at 2; InvalidInput and DataNotFound exist only here. Names go on the wire.
    /// </summary>
    [DataContract]
    public enum ResponseCodeContract
    {
        [EnumMember]
        Success = 0,
        [EnumMember]
        Failed = 1,
        [EnumMember]
        Unavailable = 3,
        [EnumMember]
        InvalidInput = 4,
        [EnumMember]
        DataNotFound = 5
    }
}
