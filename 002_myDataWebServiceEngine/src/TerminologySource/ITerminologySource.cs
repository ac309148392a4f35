/*
 * Declares a supplier of the SMP terminology source.
 */
using MyData.MyWork.Terminology;

namespace myDataWebService.Engine.TerminologySource
{
    public interface ITerminologySource
    {
        ISMPTerminologySource GetSMPTerminologySource();
    }
}
