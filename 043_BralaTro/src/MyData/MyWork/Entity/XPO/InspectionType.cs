/*
 * Kinds of inspection; Proactive is 0, Reactive is 1 and Other is fixed at 99.
 */
using DevExpress.Xpo;
using DevExpress.Xpo.Metadata;
using MyData.Util;


namespace MyData.MyWork.Entity.XPO
{
    public enum InspectionType
    {
        Proactive,
        Reactive,
        Other = 99
    }
}
