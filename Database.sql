-- The store's tables, as far as the app's queries (BLL) read them.

CREATE TABLE dbo.Tbl_ProductCategories (
    Id int NOT NULL PRIMARY KEY,
    IdCategoriesLvl1 int NULL,
    IdCategoriesLvl2 int NULL
);

CREATE TABLE dbo.Tbl_ProductMain (
    Id int NOT NULL PRIMARY KEY,
    NameFa nvarchar(200) NOT NULL,
    NameEn nvarchar(200) NOT NULL,
    NameEnSlug nvarchar(200) NOT NULL,
    IdProductCategories int NOT NULL
);

CREATE TABLE dbo.Tbl_ProductMainAlbum (
    Id_ProductMain int NOT NULL,
    URLImage nvarchar(200) NULL
);

CREATE TABLE dbo.tbl_ProductInventory (
    Id int NOT NULL PRIMARY KEY,
    IdProduct int NOT NULL,
    Inventory decimal(16, 0) NULL,
    TotalPrice decimal(16, 0) NULL,
    Rating int NULL,
    IsNewProduct bit NOT NULL,
    IsAuction bit NOT NULL,
    IsSpecial bit NOT NULL,
    IsActive bit NULL
);

CREATE TABLE dbo.tbl_ProductHomePage (
    Id int NOT NULL PRIMARY KEY,
    IdProductHomePageType int NOT NULL,
    IdProductInventory int NOT NULL
);

CREATE TABLE dbo.tbl_SlideShow (
    Id int NOT NULL PRIMARY KEY,
    Title nvarchar(200) NULL,
    TitleBtnCick nvarchar(200) NULL,
    AddressUrl nvarchar(200) NULL,
    Image nvarchar(200) NULL,
    IdTypeSlider int NULL,
    CreateDate datetime NULL,
    IsActive bit NULL
);
