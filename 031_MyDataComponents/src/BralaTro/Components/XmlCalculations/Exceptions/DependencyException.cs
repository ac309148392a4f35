/*
 * Thrown with a fixed message saying the dependency ordering is incorrect, and carries the
 * DependencyIssue so a catcher can see what was wrong.
 */
using System;

namespace MyData.Components.XmlCalculations.Exceptions
{
    public class DependencyException : Exception
    {
        private readonly DependencyIssue dependencyIssue;

        public DependencyException(DependencyIssue dependencyIssue)
            : base("The dependency ordering is incorrect.")
        {
            this.dependencyIssue = dependencyIssue;
        }

        public DependencyIssue DependencyIssue
        {
            get { return dependencyIssue; }
        }
    }
}
