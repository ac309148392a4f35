/*
 * Whether a program runs once or repeats; Once is the default value 0.
 */
using DevExpress.Xpo;
using DevExpress.Xpo.Metadata;
using MyData.MyWork.Entity;
using MyData.Util;


namespace MyData.MyWork.Entity.XPO
{
    public enum ProgramMode
    {
        Once,
        Repeat
    }
}
