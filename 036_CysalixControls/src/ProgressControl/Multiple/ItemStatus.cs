/*
 * Status of one progress item, numbered 0 through 4 from NotStarted to Cancelled.
 */
namespace Cysalix.Controls.ProgressControl.Multiple
{
    public enum ItemStatus : int
    {
        NotStarted = 0x000,

        InProgress = 0x001,

        Success = 0x002,

        Failed = 0x003,

        Cancelled = 0x004
    }
}
