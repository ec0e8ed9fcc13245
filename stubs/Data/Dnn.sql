-- Stand-in for DotNetNuke's own tables that the rotator reads: installed modules with their
-- versions, pages (Tabs) and the module instances placed on them. Only the columns the module
-- reads, with a few rows on portal 0 (and one on portal 1 for portal sharing).
CREATE TABLE IF NOT EXISTS DesktopModules (
    DesktopModuleID INTEGER PRIMARY KEY,
    FriendlyName TEXT NOT NULL,
    Version TEXT NOT NULL
);
CREATE TABLE IF NOT EXISTS Tabs (
    TabID INTEGER PRIMARY KEY,
    PortalID INTEGER NOT NULL,
    TabName TEXT NOT NULL
);
CREATE TABLE IF NOT EXISTS Modules (
    ModuleID INTEGER PRIMARY KEY,
    PortalID INTEGER NOT NULL,
    DesktopModuleID INTEGER NOT NULL
);
CREATE TABLE IF NOT EXISTS TabModules (
    TabModuleID INTEGER PRIMARY KEY,
    TabID INTEGER NOT NULL,
    ModuleID INTEGER NOT NULL,
    ModuleTitle TEXT NOT NULL
);

-- Installed versions of the News and Gallery modules (RotatorBase compares them with the
-- minimum versions it needs); change or delete these rows to play an older or missing module.
INSERT OR REPLACE INTO DesktopModules (DesktopModuleID, FriendlyName, Version) VALUES (1, 'LanraVexRotator', '9.0.0');
INSERT OR REPLACE INTO DesktopModules (DesktopModuleID, FriendlyName, Version) VALUES (2, 'News', '9.0.0');
INSERT OR REPLACE INTO DesktopModules (DesktopModuleID, FriendlyName, Version) VALUES (3, 'Gallery', '9.0.0');

INSERT OR REPLACE INTO Tabs (TabID, PortalID, TabName) VALUES (55, 0, 'Home');
INSERT OR REPLACE INTO Tabs (TabID, PortalID, TabName) VALUES (56, 0, 'News');
INSERT OR REPLACE INTO Tabs (TabID, PortalID, TabName) VALUES (57, 0, 'Photos');
INSERT OR REPLACE INTO Tabs (TabID, PortalID, TabName) VALUES (60, 1, 'Partner News');

INSERT OR REPLACE INTO Modules (ModuleID, PortalID, DesktopModuleID) VALUES (412, 0, 2);
INSERT OR REPLACE INTO Modules (ModuleID, PortalID, DesktopModuleID) VALUES (413, 0, 2);
INSERT OR REPLACE INTO Modules (ModuleID, PortalID, DesktopModuleID) VALUES (420, 0, 3);
INSERT OR REPLACE INTO Modules (ModuleID, PortalID, DesktopModuleID) VALUES (430, 1, 2);
INSERT OR REPLACE INTO Modules (ModuleID, PortalID, DesktopModuleID) VALUES (431, 1, 3);

INSERT OR REPLACE INTO TabModules (TabModuleID, TabID, ModuleID, ModuleTitle) VALUES (501, 56, 412, 'Latest News');
INSERT OR REPLACE INTO TabModules (TabModuleID, TabID, ModuleID, ModuleTitle) VALUES (502, 56, 413, 'Events');
INSERT OR REPLACE INTO TabModules (TabModuleID, TabID, ModuleID, ModuleTitle) VALUES (503, 57, 420, 'Photo Gallery');
INSERT OR REPLACE INTO TabModules (TabModuleID, TabID, ModuleID, ModuleTitle) VALUES (504, 60, 430, 'Partner Articles');
INSERT OR REPLACE INTO TabModules (TabModuleID, TabID, ModuleID, ModuleTitle) VALUES (505, 60, 431, 'Partner Photos');
