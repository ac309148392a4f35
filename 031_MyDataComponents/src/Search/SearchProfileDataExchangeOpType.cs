/*
 * Lists the choices when exchanging a search profile: cancel, overwrite or append.
 */
namespace MyData.Components.Search
{
    public enum SearchProfileDataExchangeOpType
    {
        Cancel,
        Overwrite,
        Append
    }
}
