namespace MyData.Core.IRIS
{
    /// <summary>
    /// A line of an IRIS import file that could not be imported, with the reason.
    /// </summary>
    public class InvalidField
    {
        public string RawDatum { get; set; }

        public string Reason { get; set; }
    }
}
