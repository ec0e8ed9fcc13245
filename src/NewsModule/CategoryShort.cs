namespace EvriRen.Modules.LanraVexRotator.NewsModule
{
    /// <summary>
    /// A news category as the category tree shows it; Level is its depth below the root.
    /// </summary>
    public class CategoryShort
    {
        public int CategoryID { get; set; }

        public string CategoryName { get; set; }

        public int Level { get; set; }

        public int ParentCategoryID { get; set; }

        public int PortalId { get; set; }
    }
}
