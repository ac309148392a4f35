-- Users, roles and their permissions (031's AccessControlDataSet; login, user management, the admin user the installer sets)
CREATE TABLE Users (
    username varchar(254) NOT NULL PRIMARY KEY,
    password varchar(254) NULL,
    description varchar(254) NULL,
    contactID varchar(254) NULL
)
GO
CREATE TABLE Roles (
    role varchar(254) NOT NULL PRIMARY KEY,
    description varchar(254) NULL,
    roleType int NULL
)
GO
CREATE TABLE UserRole (
    username varchar(254) NOT NULL,
    role varchar(254) NOT NULL,
    PRIMARY KEY (username, role)
)
GO
CREATE TABLE Permission (
    role varchar(254) NOT NULL,
    accessType varchar(254) NOT NULL,
    identifier varchar(254) NOT NULL,
    accessRight int NULL,
    PRIMARY KEY (role, accessType, identifier)
)
