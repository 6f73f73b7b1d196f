CREATE TABLE UserInfo (
    UId int IDENTITY(1,1) PRIMARY KEY,
    UName nvarchar(50),
    UPwd nvarchar(50),
    URole int
);

CREATE TABLE RoleInfo (
    RId int IDENTITY(1,1) PRIMARY KEY,
    RName nvarchar(50),
    RDesc nvarchar(200)
);

CREATE TABLE MenuInfo (
    MId int IDENTITY(1,1) PRIMARY KEY,
    MName nvarchar(50),
    MUrl nvarchar(200)
);

CREATE TABLE ChainInfo (
    CId int IDENTITY(1,1) PRIMARY KEY,
    RId int,
    MId int
);
