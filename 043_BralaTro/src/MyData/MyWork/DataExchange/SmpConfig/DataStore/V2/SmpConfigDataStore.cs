/*
 * A version-2 store implementing ISmpConfigDataStore with only a StoreVersion string, which stays
 * null until set.
 */
namespace MyData.MyWork.DataExchange.SmpConfig.DataStore.V2
{
    public class SmpConfigDataStore : ISmpConfigDataStore
    {
        public string StoreVersion { set; get; }
    }
}
