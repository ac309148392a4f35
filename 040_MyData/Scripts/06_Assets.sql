-- What every asset record carries beside its category's tables: the field tracker (031's
-- FieldTrackerDataSet), attachments (031's AttachmentsDataSet), associations (031's
-- AssetAssociationDataSet) and disposals (031's DisposedAssetDataSet)
CREATE TABLE FieldTracker (
    uniqueID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    parentName varchar(254) NULL,
    parentUniqueID int NULL,
    fieldName varchar(254) NULL,
    changedValue varchar(8000) NULL,
    comments varchar(8000) NULL,
    changeDate datetime NULL
)
GO
CREATE TABLE Documents (
    uniqueID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    parentName varchar(254) NULL,
    parentID int NULL,
    filename varchar(254) NULL,
    description varchar(254) NULL,
    category varchar(254) NULL,
    sub_category varchar(254) NULL,
    _Timestamp datetime NULL,
    restrictaccess bit NULL
)
GO
CREATE TABLE Photos (
    uniqueID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    parentName varchar(254) NULL,
    parentID int NULL,
    filename varchar(254) NULL,
    description varchar(254) NULL,
    category varchar(254) NULL,
    sub_category varchar(254) NULL,
    _Timestamp datetime NULL
)
GO
CREATE TABLE SubAssets (
    parentName varchar(254) NOT NULL,
    parentUniqueID int NOT NULL,
    childName varchar(254) NOT NULL,
    childUniqueID int NOT NULL,
    type int NOT NULL,
    associationDate datetime NULL,
    splitPercentage float NULL,
    PRIMARY KEY (parentName, parentUniqueID, childName, childUniqueID, type)
)
GO
CREATE TABLE AssetDisposal (
    parentName varchar(254) NOT NULL,
    parentID int NOT NULL,
    username varchar(254) NULL,
    disposalDate datetime NULL,
    comments varchar(8000) NULL,
    sellValue float NULL,
    buyer varchar(254) NULL,
    disposedBetweenC1andC2 bit NULL,
    PRIMARY KEY (parentName, parentID)
)
