/*
 * Declares a public class with no members in the data store namespace.
 */
namespace MyData.MyWork.DataExchange.SmpConfig.DataStore
{
    public class ConvertDataStoreHelper
    {
    }
}
