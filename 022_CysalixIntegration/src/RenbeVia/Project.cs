/*
 * Holds a project code, a description and a list of activity budgets, and ToString yields just the
 * code.
 */
using System.Collections.Generic;

namespace Cysalix.Integration.RenbeVia
{
    public class Project
    {
        public string Code { get; set; }
        public string Description { get; set; }
        public IList<ProjectActivityBudget> Activities;
     
        public Project()
        {
            Activities = new List<ProjectActivityBudget>();
        }

        /// <summary>
        /// Chains to the parameterless constructor so that Activities is a fresh empty list before
        /// the code is set.
        /// </summary>
        public Project(string projectCode)
            : this()
        {
            Code = projectCode;
        }

        public override string ToString()
        {
            return Code;
        }
    }

    public class ProjectActivityBudget
    {
        public string ActivityCode { get; set; }
        public double Budget { get; set; }
    }
}
