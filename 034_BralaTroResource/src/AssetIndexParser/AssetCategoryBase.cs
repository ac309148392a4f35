using MyData.Resource.AssetIndexParser;

namespace MyData.Resource.AssetIndexParser
{
    /// <summary>
    /// Read-only view of one asset index entry; every member is a raw attribute string, and
    /// optional ones are empty rather than null when the parser builds them.
    /// </summary>
    public interface IAssetCategoryBase
    {
        /// <summary>
        /// Asset identifier name string
        /// </summary>
        string CategoryIdentifier { get; }

        /// <summary>
        /// The user-friendly string that is displayed on side-tab UI
        /// </summary>
        string DisplayName { get; }

        /// <summary>
        /// The parent of current asset category
        /// </summary>
        string CategoryParent { get; }

        /// <summary>
        /// The modules that this asset category will use
        /// </summary>
        string CategoryModules { get; }

        /// <summary>
        /// The inheritance type in the asset hierarchy 
        /// </summary>
        string CategoryType { get; }

        /// <summary>
        /// The helpstring in XML
        /// </summary>
        string HelpString { get; }

        /// <summary>
        /// The mapping string for ASPEC
        /// </summary>
        string ASPECMapping { get; }

        /// <summary>
        /// The mapping string for ADAC
        /// </summary>
        string ADACMapping { get; }

        /// <summary>
        /// The mapping string for database XML file
        /// </summary>
        string DB_File { get; }

        /// <summary>
        /// The mapping string for GUI XML file
        /// </summary>
        string GUI_File { get; }

        /// <summary>
        /// The valuation type used for replacement/market value calculation
        /// </summary>
        string ValuationType { get; }
    }

    /// <summary>
    /// Immutable once constructed: all setters are private, so a category cannot change after it is
    /// put in the asset dictionary.
    /// </summary>
    public class AssetCategoryBase : IAssetCategoryBase
    {
        #region Properties

        public string CategoryIdentifier { get; private set; }

        public string DisplayName { get; private set; }

        public string CategoryParent { get; private set; }

        public string CategoryModules { get; private set; }

        public string CategoryType { get; private set; }

        public string HelpString { get; private set; }

        public string ASPECMapping { get; private set; }

        public string ADACMapping { get; private set; }

        public string DB_File { get; private set; }

        public string GUI_File { get; private set; }

        public string ValuationType { get; private set; }

        #endregion

        /// <summary>
        /// Name, label, db and gui come first because the parser requires them to be non-empty; the
        /// rest default to "" so missing attributes never surface as null.
        /// </summary>
        public AssetCategoryBase(string categoryIdentifier, string labelName, string dbFile, string guiFile, string xmlModule = "", string xmlParent = "", string xmlCategoryType = "", string xmlHelpString = "", string xmlAspec = "", string xmlAdac = "", string xmlValuationType = "")
        {
            CategoryIdentifier = categoryIdentifier;
            DisplayName = labelName;
            DB_File = dbFile;
            GUI_File = guiFile;
            // The xmlModule and xmlParent arguments come in the opposite order to the properties,
            // so callers passing them positionally must follow the constructor signature.
            CategoryParent = xmlParent;
            CategoryModules = xmlModule;
            CategoryType = xmlCategoryType;
            HelpString = xmlHelpString;
            ASPECMapping = xmlAspec;
            ADACMapping = xmlAdac;
            ValuationType = xmlValuationType;
        }
    }
}
