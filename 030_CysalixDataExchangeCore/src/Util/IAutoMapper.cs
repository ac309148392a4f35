namespace Cysalix.DataExchange.Core.Util
{
    /// <summary>
    /// Fills a table mapping with column matches that it finds automatically.
    /// </summary>
    public interface IAutoMapper
    {
        /// <summary>
        /// Maps one source column to a matching target column, if one is found.
        /// </summary>
        void MapSource(IColumn sourceColumn);
        void MapSource();

        /// <summary>
        /// Map target to source.
        /// </summary>
        /// <param name="targetColumn"></param>
        void MapTarget(IColumn targetColumn);

        /// <summary>
        /// Map from target to source.
        /// </summary>
        void MapTarget();
    }
}
