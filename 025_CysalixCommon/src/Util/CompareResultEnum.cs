namespace Cysalix.Common.Util
{
    /// <summary>
    /// <para> a result of compares </para>
    /// </summary>
    public enum CompareResultEnum
    {
        /// <summary>
        /// Values follow the sign convention of IComparer results, so a sign can be cast directly.
        /// </summary>
        XLessThanY = -1,
        XEqualsY = 0,
        XGreaterThanY = 1,
    }
}
