-- The module's own tables (SQLite). Settings objects that are only read and written whole are
-- stored as one JSON value (JavaScriptSerializer) per module and kind.

-- The shared settings row of each module (RotatorModuleController.LanraVexRotatorModule); the
-- columns beside Value are copies kept for look-ups by portal and rotator type.
CREATE TABLE IF NOT EXISTS LanraVexRotator_Module (
    ModuleID INTEGER PRIMARY KEY,
    PortalID INTEGER NOT NULL,
    RotatorTypeID INTEGER NOT NULL,
    SettingsName TEXT,
    Value TEXT NOT NULL
);

-- Per-type rotator settings, news settings and gallery settings; Kind is the controller name.
CREATE TABLE IF NOT EXISTS LanraVexRotator_Settings (
    ModuleID INTEGER NOT NULL,
    Kind TEXT NOT NULL,
    Value TEXT NOT NULL,
    PRIMARY KEY (ModuleID, Kind)
);

-- News source: the authors (user ids) and groups (role ids) picked for a module.
CREATE TABLE IF NOT EXISTS LanraVexRotator_NewsAuthors (
    ModuleID INTEGER NOT NULL,
    UserID INTEGER NOT NULL
);
CREATE TABLE IF NOT EXISTS LanraVexRotator_NewsGroups (
    ModuleID INTEGER NOT NULL,
    RoleID INTEGER NOT NULL
);

-- News source: the categories picked for a module and the news module instance each opens in.
CREATE TABLE IF NOT EXISTS LanraVexRotator_ArticleCategoryLinks (
    ModuleID INTEGER NOT NULL,
    CategoryID INTEGER NOT NULL,
    ModuleTabID INTEGER NOT NULL,
    NewsModuleID INTEGER NOT NULL
);

-- News source: the portals whose categories and authors a module offers.
CREATE TABLE IF NOT EXISTS LanraVexRotator_PortalSharing (
    ModuleID INTEGER NOT NULL,
    PortalID INTEGER NOT NULL,
    SharedPortalID INTEGER NOT NULL
);

-- Gravity gallery source: the gallery categories picked for a module.
CREATE TABLE IF NOT EXISTS LanraVexRotator_GalleryCategories (
    ModuleID INTEGER NOT NULL,
    CategoryID INTEGER NOT NULL
);

-- Gallery source: the gallery images taken into a module's rotator.
CREATE TABLE IF NOT EXISTS LanraVexRotator_GalleryBridge (
    ModuleID INTEGER NOT NULL,
    GalleryID INTEGER NOT NULL,
    ImageID INTEGER NOT NULL
);

-- The rotator content built for a module from a list, a gallery or news articles; the files
-- are copied into Portals/<id>/LanraVexRotatorData/<ModuleID>/<FileSystemName>.
CREATE TABLE IF NOT EXISTS LanraVexRotator_Content (
    ContentID INTEGER PRIMARY KEY AUTOINCREMENT,
    ModuleID INTEGER NOT NULL,
    Source TEXT NOT NULL,
    SourceID INTEGER NOT NULL,
    ItemID INTEGER NOT NULL,
    Title TEXT,
    Description TEXT,
    ContentType TEXT,
    DetailTypeData TEXT,
    FileLocation TEXT,
    FileName TEXT,
    FileSystemName TEXT,
    FileExtension TEXT,
    ImageOrder INTEGER NOT NULL DEFAULT 0,
    LocaleCode TEXT,
    TabID INTEGER NOT NULL DEFAULT 0,
    NewsModuleID INTEGER NOT NULL DEFAULT 0,
    ArticleID INTEGER NOT NULL DEFAULT 0,
    TitleLink TEXT
);

-- The id of the DNN schedule item the module added (one row at most).
CREATE TABLE IF NOT EXISTS LanraVexRotator_Schedule (
    ID INTEGER PRIMARY KEY CHECK (ID = 1),
    ScheduleID INTEGER NOT NULL
);

-- Roles given the module's own permissions (PermissionType values).
CREATE TABLE IF NOT EXISTS LanraVexRotator_Permissions (
    PermissionType INTEGER NOT NULL,
    RoleName TEXT NOT NULL
);
