-- The system variables (031's VariableManagerService: exactly a key and a value column, inserted without column names)
CREATE TABLE VariableManager (
    [Key] varchar(254) NOT NULL PRIMARY KEY,
    [Value] text NULL
)
