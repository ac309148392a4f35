/*
 * Kinds of bill of quantity; None takes value 0, so a default value never reads as Planned.
 */
using DevExpress.Xpo;
using DevExpress.Xpo.Metadata;
using MyData.Util;


namespace MyData.MyWork.Entity.XPO
{
    public enum BillOfQuantityType
    {
        None,   // do not use default 0
        Planned,
        Actual
    }
}
