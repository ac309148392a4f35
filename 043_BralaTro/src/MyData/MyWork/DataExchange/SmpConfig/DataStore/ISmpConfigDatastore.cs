/*
 * Contract for a data store exposing a read-write version string.
 */
using System;

namespace MyData.MyWork.DataExchange.SmpConfig.DataStore
{
    public interface ISmpConfigDataStore
    {
        String StoreVersion { get; set; }
    }
}
