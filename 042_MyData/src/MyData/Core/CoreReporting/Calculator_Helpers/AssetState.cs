/*
 * Lists the asset cases a calculator can tell apart, named by acquisition and disposal timing
 * against FY and C1, or by having Closing2. Invalid comes first, so it is the default value 0.
 */
namespace MyData.Core.CoreReporting.Calculator_Helpers
{
    public enum AssetState
    {
        Invalid,
        HasOpeningAndClosing2,
        AcquiredBeforeFYDiposedBeforeC1,
        AcquiredBeforeFYDisposedAfterC1,
        AcquiredBeforeC1DisposedBeforeC1,
        AcquiredBeforeC1DisposedAfterC1,
        AcquiredBeforeC1HasClosing2,
        AcquiredAfterC1DisposedAfterC1,
        AcquiredAfterC1HasClosing2,
    }
}
