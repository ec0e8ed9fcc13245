namespace EvriRen.Modules.LanraVexRotator.NewsModule
{
    /// <summary>
    /// A news module instance placed on a page.
    /// </summary>
    public class NewsInstanceInfo
    {
        public int TabID { get; set; }
        public string TabName { get; set; }
        public int ModuleID { get; set; }
        public string ModuleTitle { get; set; }
    }
}
