/*
 * Declares a lookup of SMP entity aliases.
 */
using System.Collections.Generic;
using MyData.MyWork.Terminology;

namespace myDataWebService.Engine
{
    public interface ITerminologyReader
    {
        Dictionary<string, string> GetSMPEntityAlias();
    }
}
