/*
 * A plain property bag for one content item. RotatorContentDB.GetContent fills every property from
 * a LanraVexRotator_Content row except Link and RecurringID, which stay unset.
 */
namespace EvriRen.Modules.LanraVexRotator.Entities
{
    /// <summary>
    /// One item of a module's rotator content.
    /// </summary>
    public class RotatorItem
    {
        public int ArticleID { get; set; }
        public string ContentType { get; set; }
        public string Description { get; set; }
        public string DetailTypeData { get; set; }
        public string FileExtension { get; set; }
        public string FileLocation { get; set; }
        public string FileName { get; set; }
        /// <summary>
        /// The copy's name in the module folder, as AddContent builds it: the lowercased source,
        /// ItemID, then FileExtension.
        /// </summary>
        public string FileSystemName { get; set; }
        public string Link { get; set; }
        public int NewsModuleID { get; set; }
        public int? RecurringID { get; set; }
        public int TabID { get; set; }
        public string Title { get; set; }
        public string TitleLink { get; set; }
    }
}
