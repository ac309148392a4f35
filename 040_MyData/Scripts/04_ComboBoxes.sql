-- The combo box lists (026's ComboBoxItemDataSet), their scaling rules (031's ScalingDataSet) and
-- weightings (031's WeightingDataSet)
CREATE TABLE ComboBoxItems (
    parentFormName varchar(254) NOT NULL,
    collectionName varchar(254) NOT NULL,
    itemValue varchar(254) NOT NULL,
    PRIMARY KEY (parentFormName, collectionName, itemValue)
)
GO
CREATE TABLE ScalingRules (
    ruleID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    indexValue varchar(254) NULL,
    parentFormName varchar(254) NULL,
    collectionName varchar(254) NULL
)
GO
CREATE TABLE ScalingRanges (
    uniqueID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    ruleID int NULL,
    [min] float NULL,
    [max] float NULL
)
GO
CREATE TABLE ScalingRaws (
    uniqueID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    ruleID int NULL,
    rawValue varchar(254) NULL
)
GO
CREATE TABLE Weightings (
    uniqueID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    FormName varchar(254) NULL,
    ResultRef varchar(254) NULL
)
GO
CREATE TABLE ParameterWeights (
    uniqueID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    WeightingID int NULL,
    ParameterRef varchar(254) NULL,
    Weight float NULL
)
