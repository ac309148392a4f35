using System.Collections.Generic;

namespace MyData.MyWork.ViewModel
{
    /// <summary>
    /// The contractor checks configured for one work activity.
    /// </summary>
    public class WorkActivityContactConfig
    {
        public WorkActivity WorkActivity { get; set; }
        public List<WorkActivityContactConfigItem> WorkActivityContactConfigItems { get; set; }
    }
}
