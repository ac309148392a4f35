/*
 * Explicitly numbered SmpType values: All is 0, followed by WorkTicket and WorkItem.
 */
namespace Cysalix.Controls.GridControlFilterPanel
{
    public enum SmpType
    {
        All = 0,
        WorkTicket = 1,
        WorkItem = 2
    }
}
