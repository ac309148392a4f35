/*
 * Holds a rate type label with an optional numeric rate.
 */
using System;

namespace MyData.MyWork.ViewModel
{
    public class WorkItemRate
    {
        public string RateType { get; set; }
        public Nullable<double> Rate { get; set; }
    }
}
