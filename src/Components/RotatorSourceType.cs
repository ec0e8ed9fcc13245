namespace EvriRen.Modules.LanraVexRotator.Administration.Components
{
    /// <summary>
    /// The content source of the rotator, stored in LanraVexRotatorModule.ListNewsGallery. The
    /// values are those of the rblContentSourceSelection items; each group is one source, the
    /// other names are aliases used by the Page_Init, save and clean-up code.
    /// </summary>
    public enum RotatorSourceType
    {
        // Rotator lists (category, then list): "lists" in the XML export.
        List = 0,
        RotatorList = List,
        DNNPages = List,
        DynamicCategories = List,

        // News module articles: "news" in the XML export.
        News = 1,
        NewsModule = News,
        RSS = News,
        LatestArticles = News,

        // One gallery of the gallery module: "gallery" in the XML export.
        Gallery = 3,
        ImageGalleryModule = Gallery,
        SimpleGallery = Gallery,
        Folder = Gallery,

        // Gravity gallery (selected gallery categories).
        Gravity = 5,
        GravityGallery = Gravity,
        ImageGravityModule = Gravity,
        GRoupGallery = Gravity,
        GalleryCategories = Gravity
    }
}
