/*
 * Supplies the SMP terminology source, backed by the variable manager service.
 */
using MyData.Components.Services;
using MyData.MyWork.Terminology;

namespace myDataWebService.Engine.TerminologySource
{
    public class TerminologySource : ITerminologySource
    {
        private readonly IVariableManagerService _variableManagerService;
        private ISMPTerminologySource _smpTerminologySource;

        public TerminologySource(IVariableManagerService variableManagerService)
        {
            _variableManagerService = variableManagerService;
        }

        public ISMPTerminologySource GetSMPTerminologySource()
        {
            // The instance is created on the first call and the same one is returned afterwards.
            return _smpTerminologySource ?? (_smpTerminologySource = new VariableManagerSMPTerminologySource(_variableManagerService));
        }
    }
}
