-- Stand-in for the news module's tables that the rotator reads: categories, authors and their
-- groups, custom fields, articles and the portals that share news with a portal. Its instances
-- are DNN modules of the desktop module 'News' (Dnn.sql).
CREATE TABLE IF NOT EXISTS News_Categories (
    CategoryID INTEGER PRIMARY KEY,
    PortalID INTEGER NOT NULL,
    ParentCategoryID INTEGER NOT NULL DEFAULT 0,
    Level INTEGER NOT NULL DEFAULT 0,
    CategoryName TEXT NOT NULL
);
CREATE TABLE IF NOT EXISTS News_Authors (
    UserID INTEGER PRIMARY KEY,
    PortalID INTEGER NOT NULL,
    FirstName TEXT NOT NULL,
    LastName TEXT NOT NULL
);
CREATE TABLE IF NOT EXISTS News_Groups (
    GroupID INTEGER PRIMARY KEY,
    PortalID INTEGER NOT NULL,
    GroupName TEXT NOT NULL
);
CREATE TABLE IF NOT EXISTS News_GroupAuthors (
    GroupID INTEGER NOT NULL,
    UserID INTEGER NOT NULL
);
CREATE TABLE IF NOT EXISTS News_CustomFields (
    CustomFieldID INTEGER PRIMARY KEY,
    PortalID INTEGER NOT NULL,
    Name TEXT NOT NULL,
    IsOrderable INTEGER NOT NULL
);
CREATE TABLE IF NOT EXISTS News_PortalSharing (
    PortalID INTEGER NOT NULL,
    SharedPortalID INTEGER NOT NULL
);
CREATE TABLE IF NOT EXISTS News_Articles (
    ArticleID INTEGER PRIMARY KEY,
    PortalID INTEGER NOT NULL,
    AuthorID INTEGER NOT NULL,
    Title TEXT NOT NULL,
    Summary TEXT,
    ArticleText TEXT,
    ImageLocation TEXT,
    ImageName TEXT,
    ImageExtension TEXT,
    TitleLink TEXT,
    Featured INTEGER NOT NULL DEFAULT 0,
    NewsOrder INTEGER NOT NULL DEFAULT 0,
    Views INTEGER NOT NULL DEFAULT 0,
    PublishedDateFrom TEXT,
    PublishedDateTo TEXT,
    DateCreated TEXT,
    DateModified TEXT,
    LocaleCode TEXT
);
CREATE TABLE IF NOT EXISTS News_ArticleCategories (
    ArticleID INTEGER NOT NULL,
    CategoryID INTEGER NOT NULL
);
CREATE TABLE IF NOT EXISTS News_ArticleTags (
    ArticleID INTEGER NOT NULL,
    TagID INTEGER NOT NULL
);

DELETE FROM News_GroupAuthors; DELETE FROM News_PortalSharing; DELETE FROM News_ArticleCategories; DELETE FROM News_ArticleTags;
INSERT OR REPLACE INTO News_Categories (CategoryID, PortalID, ParentCategoryID, Level, CategoryName) VALUES (1, 0, 0, 0, 'Company');
INSERT OR REPLACE INTO News_Categories (CategoryID, PortalID, ParentCategoryID, Level, CategoryName) VALUES (2, 0, 1, 1, 'Press Releases');
INSERT OR REPLACE INTO News_Categories (CategoryID, PortalID, ParentCategoryID, Level, CategoryName) VALUES (3, 1, 0, 0, 'Partner Stories');
INSERT OR REPLACE INTO News_Authors (UserID, PortalID, FirstName, LastName) VALUES (2, 0, 'Anna', 'Berg');
INSERT OR REPLACE INTO News_Authors (UserID, PortalID, FirstName, LastName) VALUES (3, 0, 'Carl', 'Dahl');
INSERT OR REPLACE INTO News_Groups (GroupID, PortalID, GroupName) VALUES (7, 0, 'Editors');
INSERT INTO News_GroupAuthors (GroupID, UserID) VALUES (7, 2);
INSERT OR REPLACE INTO News_CustomFields (CustomFieldID, PortalID, Name, IsOrderable) VALUES (1, 0, 'Priority', 1);
INSERT OR REPLACE INTO News_CustomFields (CustomFieldID, PortalID, Name, IsOrderable) VALUES (2, 0, 'Notes', 0);
-- Portal 1 shares its news with portal 0.
INSERT INTO News_PortalSharing (PortalID, SharedPortalID) VALUES (0, 1);
INSERT OR REPLACE INTO News_Articles (ArticleID, PortalID, AuthorID, Title, Summary, ArticleText, ImageLocation, ImageName, ImageExtension, TitleLink, Featured, NewsOrder, PublishedDateFrom)
    VALUES (1, 0, 2, 'New office opened', 'Summary one', 'Text one', '/Portals/0/News/', 'office.jpg', '.jpg', 'new-office-opened', 1, 1, '2026-01-10');
INSERT OR REPLACE INTO News_Articles (ArticleID, PortalID, AuthorID, Title, Summary, ArticleText, ImageLocation, ImageName, ImageExtension, TitleLink, Featured, NewsOrder, PublishedDateFrom)
    VALUES (2, 0, 3, 'Quarterly results', 'Summary two', 'Text two', NULL, NULL, NULL, 'quarterly-results', 0, 2, '2026-02-20');
INSERT INTO News_ArticleCategories (ArticleID, CategoryID) VALUES (1, 1);
INSERT INTO News_ArticleCategories (ArticleID, CategoryID) VALUES (2, 2);
