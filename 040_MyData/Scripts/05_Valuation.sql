-- Valuation periods (031's ValuationPeriodDataSet, 041's SetValuationSettingsProgressItem), valuation
-- patterns (031's ValuationPatternDataSet) and the close 2 indexation (031's IndexationDataSet)
CREATE TABLE ValuationPeriods (
    uniqueID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    startDate datetime NOT NULL UNIQUE,
    closed bit NULL,
    close1Timestamp datetime NULL,
    close2Timestamp datetime NULL
)
GO
CREATE TABLE ValuationPatterns (
    uniqueID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    patternCode varchar(254) NULL,
    description varchar(254) NULL,
    rulCysalixCombinationID varchar(254) NULL,
    wdvCysalixCombinationID varchar(254) NULL
)
GO
CREATE TABLE ValuationPatternStates (
    uniqueID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    valuationPatternID int NULL,
    conditionScore int NULL,
    rulCysalixCombStateID varchar(254) NULL,
    wdvCysalixCombStateID varchar(254) NULL
)
GO
CREATE TABLE Indexation (
    uniqueID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    categoryIdentifier varchar(254) NULL,
    componentIdentifier varchar(254) NULL,
    indexationValue float NULL,
    financialYear int NULL
)
