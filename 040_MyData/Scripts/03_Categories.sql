-- The categories' configuration (031's CategoryService, SummaryFieldConfigManager), the global asset ID
-- sequence the asset tables' AssetID trigger draws on (041's AssetIDTriggerTemplate) and the last change of
-- each asset table (008's AssetManager, stamped wherever assets are written)
CREATE TABLE CategoryConfig (
    CategoryIdentifier varchar(254) NOT NULL PRIMARY KEY,
    ClientAllowCreate bit NULL,
    ClientAllowUpdate bit NULL,
    ClientAllowDeleteOrDispose bit NULL,
    ClientAllowDataExchangeImport bit NULL,
    ClientAllowDataExchangeExport bit NULL,
    ClientWebserviceMode int NULL
)
GO
CREATE TABLE CategoryMasterPlugin (
    CategoryIdentifier varchar(254) NOT NULL PRIMARY KEY,
    PluginIdentifier varchar(254) NULL
)
GO
CREATE TABLE SummaryFieldConfig (
    FieldUniqueID uniqueidentifier NOT NULL PRIMARY KEY,
    CategoryIdentifier varchar(254) NULL,
    FieldName varchar(254) NULL,
    FieldFunctionName varchar(254) NULL,
    FieldFormatString varchar(254) NULL
)
GO
CREATE TABLE GlobalIDSquence (
    uniqueID int IDENTITY(1,1) NOT NULL PRIMARY KEY
)
GO
CREATE TABLE AssetManager (
    tableName varchar(254) NOT NULL PRIMARY KEY,
    lastUpdate datetime NULL
)
