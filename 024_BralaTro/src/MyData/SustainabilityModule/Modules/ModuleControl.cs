using DevExpress.XtraEditors;

namespace MyData.SustainabilityModule.Modules
{
    /// <summary>
    /// The screen of one part of the module (raw data, NGER reports). The main form holds one of
    /// each and shows one at a time, asking it to load its data as it is shown.
    /// </summary>
    public class ModuleControl : XtraUserControl
    {
        public virtual void RefreshModule()
        {
        }
    }
}
