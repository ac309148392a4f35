-- The report database's tables: the saved reports (031's ReportViewDataset) and the rows of the AFR and
-- closing difference reports (031's AFRDataWriter bulk-copies them, the column Value as ValueColumn)
CREATE TABLE Reports (
    reportID uniqueidentifier NOT NULL PRIMARY KEY,
    createdTimeStamp datetime NULL,
    reportType int NULL,
    statementDate datetime NULL,
    isDeleted bit NULL,
    descripion varchar(8000) NULL,
    reportLayout image NULL
)
GO
CREATE TABLE AFRData (
    ReportID uniqueidentifier NOT NULL,
    CategoryName varchar(254) NULL,
    ComponentName varchar(254) NULL,
    AssetName varchar(254) NULL,
    AssetId varchar(254) NULL,
    AssetZone varchar(254) NULL,
    AssetClass varchar(254) NULL,
    AssetSubClass varchar(254) NULL,
    AssetType varchar(254) NULL,
    AssetSubType varchar(254) NULL,
    FinancialClass varchar(254) NULL,
    FinancialSubClass varchar(254) NULL,
    CostCode varchar(254) NULL,
    ValueType varchar(254) NULL,
    ValueSubType varchar(254) NULL,
    ValueSubSubType varchar(254) NULL,
    ValueColumn float NULL,
    FarNumber varchar(254) NULL,
    RecognitionType varchar(254) NULL,
    FAClass varchar(254) NULL,
    FASubClass varchar(254) NULL,
    ProjectCode varchar(254) NULL,
    CostCentre varchar(254) NULL,
    DepreciationNumber varchar(254) NULL,
    JobNumber varchar(254) NULL
)
