using MyData.Components.Contact.Contractor.ViewModel;

namespace MyData.MyWork.ViewModel
{
    /// <summary>
    /// One row of a work activity's contact configuration: for a service type, the police and
    /// insurance checks (and the hierarchies they apply to) and the minimum rating a contractor needs.
    /// </summary>
    public class WorkActivityContactConfigItem
    {
        public WorkActivityContactConfig WorkActivityContactConfig { get; set; }
        public ServiceTypeItemViewModel ServiceType { get; set; }
        public bool PoliceCheck { get; set; }
        public string PoliceCheckHierarchy { get; set; }
        public bool InsuranceCheck { get; set; }
        public string InsuranceCheckHierarchy { get; set; }
        public int? MinimumRating { get; set; }
    }
}
