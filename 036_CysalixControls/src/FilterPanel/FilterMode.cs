namespace Cysalix.Controls.FilterPanel
{
    /// <summary>
    /// Simple is the first member, value 0, so default(FilterMode) gives the documented default
    /// mode.
    /// </summary>
    public enum FilterMode
    {
        /// <summary>
        /// This is the default mode. Simple mode contains simple inline filtering such as equals etc.
        /// This mode hides the ribbon, datasource and other controls related to advanced mode.
        /// </summary>
        Simple,
        /// <summary>
        /// In this mode it displays the datasource selection and shown condition operation options.
        /// </summary>
        Advanced
    }
}
