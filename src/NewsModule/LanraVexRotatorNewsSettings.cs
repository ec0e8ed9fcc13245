/*
 * Holds only auto-properties and no logic. The nullable members let "not chosen" be told apart
 * from a zero id or value.
 */
namespace EvriRen.Modules.LanraVexRotator.NewsModule
{
    /// <summary>
    /// How a module picks and orders news articles; stored whole per module.
    /// </summary>
    public class LanraVexRotatorNewsSettings
    {
        public bool CategoriesToDisplay { get; set; }
        public int CleanUpTime { get; set; }
        public byte DescriptionSource { get; set; }
        public bool DynamicallyFilterByCategory { get; set; }
        public bool FeaturedArticles { get; set; }
        public bool FilterByArticleTags { get; set; }
        public bool IsSocialInstance { get; set; }
        public int LimitEventsByDay { get; set; }
        public int ModuleID { get; set; }
        public string NewsModuleToOpen { get; set; }
        public bool OnlyEvents { get; set; }
        public bool OnlyWithImages { get; set; }
        /// <summary>
        /// Each OrderByN pairs with OrderTypeN. OrderTerm turns a name it does not recognise into
        /// no sort term at all. It sorts descending only for "DESC" in any casing, and ascending
        /// for any other type.
        /// </summary>
        public string OrderBy1 { get; set; }
        public string OrderBy2 { get; set; }
        public string OrderBy3 { get; set; }
        public int? OrderByCustomFieldID { get; set; }
        public int? OrderBySecondCustomFieldID { get; set; }
        public int? OrderByThirdCustomFieldID { get; set; }
        public string OrderType1 { get; set; }
        public string OrderType2 { get; set; }
        public string OrderType3 { get; set; }
        public int? PermissionModuleID { get; set; }
        public byte PermissionSource { get; set; }
        public short? RestrictionByDateRange { get; set; }
        public bool ShowAllAuthors { get; set; }
        public bool ShowAllEvents { get; set; }
        public bool ShowArticles { get; set; }
        public bool ShowOnlyPastEvents { get; set; }
        public bool UseScheduler { get; set; }
        public int ViewPerCategory { get; set; }
    }
}
