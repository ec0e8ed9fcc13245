-- Stand-in for the gallery module's tables that the rotator reads: categories, galleries, their
-- images and the portals that share galleries with a portal. Its instances are DNN modules of
-- the desktop module 'Gallery' (Dnn.sql).
CREATE TABLE IF NOT EXISTS Gallery_Categories (
    CategoryID INTEGER PRIMARY KEY,
    PortalID INTEGER NOT NULL,
    CategoryName TEXT NOT NULL
);
CREATE TABLE IF NOT EXISTS Gallery_Galleries (
    GalleryID INTEGER PRIMARY KEY,
    CategoryID INTEGER NOT NULL,
    GalleryName TEXT NOT NULL
);
CREATE TABLE IF NOT EXISTS Gallery_Images (
    ImageID INTEGER PRIMARY KEY,
    GalleryID INTEGER NOT NULL,
    Title TEXT NOT NULL,
    Description TEXT,
    FileLocation TEXT NOT NULL,
    FileName TEXT NOT NULL,
    FileExtension TEXT NOT NULL,
    ImageOrder INTEGER NOT NULL DEFAULT 0,
    LocaleCode TEXT
);
CREATE TABLE IF NOT EXISTS Gallery_PortalSharing (
    PortalID INTEGER NOT NULL,
    SharedPortalID INTEGER NOT NULL
);

DELETE FROM Gallery_PortalSharing;
INSERT OR REPLACE INTO Gallery_Categories (CategoryID, PortalID, CategoryName) VALUES (1, 0, 'Events');
INSERT OR REPLACE INTO Gallery_Categories (CategoryID, PortalID, CategoryName) VALUES (2, 0, 'Products');
INSERT OR REPLACE INTO Gallery_Categories (CategoryID, PortalID, CategoryName) VALUES (3, 1, 'Partner Photos');
INSERT OR REPLACE INTO Gallery_Galleries (GalleryID, CategoryID, GalleryName) VALUES (1, 1, 'Summer Party');
INSERT OR REPLACE INTO Gallery_Galleries (GalleryID, CategoryID, GalleryName) VALUES (2, 2, 'Catalogue');
INSERT OR REPLACE INTO Gallery_Images (ImageID, GalleryID, Title, Description, FileLocation, FileName, FileExtension, ImageOrder)
    VALUES (1, 1, 'Party 1', 'First photo', '/Portals/0/Gallery/1/', 'party1.jpg', '.jpg', 1);
INSERT OR REPLACE INTO Gallery_Images (ImageID, GalleryID, Title, Description, FileLocation, FileName, FileExtension, ImageOrder)
    VALUES (2, 1, 'Party 2', 'Second photo', '/Portals/0/Gallery/1/', 'party2.jpg', '.jpg', 2);
-- Portal 1 shares its galleries with portal 0.
INSERT INTO Gallery_PortalSharing (PortalID, SharedPortalID) VALUES (0, 1);
