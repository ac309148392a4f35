/*
 * Exposes database script names and an enumeration of the scripts.
 */
using System.Collections.Generic;

namespace MyData.Components.Services.ScriptServices
{
    public interface IDBScriptServices
    {
        string[] ScriptNames { get; }
        IEnumerable<string> GetDBScripts();
    }
}
