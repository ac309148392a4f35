namespace MyData.Components
{
    /// <summary>
    /// Abstract factory for MyData datamanagers interface
    /// </summary>
    public interface IDataManagerFactory
    {
        /// <summary>
        /// creates a manager instance according to the implementing factory type
        /// </summary>
        /// <returns></returns>
        DataManager CreateManager();
    }
}
