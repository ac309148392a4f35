using Cysalix.DataExchange.Core;

namespace MyData.Components.ComboBox.DataExchange
{
    /// <summary>
    /// Defines export strategy of Combobox data exchange
    /// </summary>
    public class ExportStrategy : ExportStrategyBase
    {
        readonly ComboBoxItemDataContainer _dataContainer;

        /// <summary>
        /// Initializes a new instance of the <see cref="ExportStrategy"/> class.
        /// </summary>
        /// <param name="dataContainer">The data container.</param>
        public ExportStrategy(ComboBoxItemDataContainer dataContainer)
        {
            // Stored as given. A null container is not rejected here and would be returned by
            // DataContainer.
            _dataContainer = dataContainer;
        }

        /// <summary>
        /// Gets the data container associated with this strategy.
        /// </summary>
        /// <value>The data container.</value>
        public override IDataContainer DataContainer
        {
            // Returns the same instance given to the constructor.
            get { return _dataContainer; }
        }
    }
}
