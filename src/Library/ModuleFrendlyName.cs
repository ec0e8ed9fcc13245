namespace EvriRen.Modules.LanraVexRotator.Library
{
    /// <summary>
    /// The companion DNN modules, by their DesktopModule friendly name.
    /// </summary>
    public enum ModuleFrendlyName
    {
        News,
        Gallery
    }
}
