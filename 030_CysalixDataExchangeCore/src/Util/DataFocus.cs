namespace Cysalix.DataExchange.Core.Util
{
    /// <summary>
    /// Which the data focus in data exchanging, the source or target?
    /// </summary>
    public enum DataFocus
    {
        /// <summary>
        /// Focus to the source data.
        /// </summary>
        Source,

        /// <summary>
        /// Focus to the target data.
        /// </summary>
        Target
    }
}
