-- Stand-in for the rotator list manager's tables that the rotator reads: list categories, lists
-- (IncludeImage 0 = a list without images), their items (ContentType: the media kind, 'file' for
-- an image, as the rotator's XML export reads it) and localized names.
CREATE TABLE IF NOT EXISTS LanraVexList_Categories (
    CategoryID INTEGER PRIMARY KEY,
    PortalID INTEGER NOT NULL,
    CategoryName TEXT NOT NULL
);
CREATE TABLE IF NOT EXISTS LanraVexList_Lists (
    ListID INTEGER PRIMARY KEY,
    CategoryID INTEGER NOT NULL,
    ListName TEXT NOT NULL,
    IncludeImage INTEGER NOT NULL
);
CREATE TABLE IF NOT EXISTS LanraVexList_Localization (
    ItemType TEXT NOT NULL,
    ItemID INTEGER NOT NULL,
    LocaleCode TEXT NOT NULL,
    Name TEXT NOT NULL
);
CREATE TABLE IF NOT EXISTS LanraVexList_Items (
    ItemID INTEGER PRIMARY KEY,
    ListID INTEGER NOT NULL,
    Title TEXT NOT NULL,
    Description TEXT,
    ContentType TEXT,
    DetailTypeData TEXT,
    FileLocation TEXT,
    FileName TEXT,
    FileExtension TEXT,
    ImageOrder INTEGER NOT NULL DEFAULT 0,
    LocaleCode TEXT
);

DELETE FROM LanraVexList_Localization;
INSERT OR REPLACE INTO LanraVexList_Categories (CategoryID, PortalID, CategoryName) VALUES (1, 0, 'Home Page');
INSERT OR REPLACE INTO LanraVexList_Lists (ListID, CategoryID, ListName, IncludeImage) VALUES (1, 1, 'Banners', 1);
INSERT OR REPLACE INTO LanraVexList_Lists (ListID, CategoryID, ListName, IncludeImage) VALUES (2, 1, 'Quotes', 0);
INSERT INTO LanraVexList_Localization (ItemType, ItemID, LocaleCode, Name) VALUES ('Category', 1, 'de-DE', 'Startseite');
INSERT OR REPLACE INTO LanraVexList_Items (ItemID, ListID, Title, Description, ContentType, DetailTypeData, FileLocation, FileName, FileExtension, ImageOrder, LocaleCode)
    VALUES (1, 1, 'Banner one', 'First banner', 'file', '55', '/Portals/0/Lists/1/', 'banner1.jpg', '.jpg', 1, 'en-US');
INSERT OR REPLACE INTO LanraVexList_Items (ItemID, ListID, Title, Description, ContentType, DetailTypeData, FileLocation, FileName, FileExtension, ImageOrder, LocaleCode)
    VALUES (2, 1, 'Banner two', 'Second banner', 'file', 'https://example.com/', '/Portals/0/Lists/1/', 'banner2.jpg', '.jpg', 2, 'en-US');
