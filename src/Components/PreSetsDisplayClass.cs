/*
 * Carries one preset's display data as four settable strings, with no validation.
 */
namespace EvriRen.Modules.LanraVexRotator.Administration.Components
{
    /// <summary>
    /// One preset (.pst file) as the preset list (dlPreSettingsLoad) shows it.
    /// </summary>
    public class PreSetsDisplayClass
    {
        /// <summary>
        /// The arguments are assigned in order, so swapping the two CSS arguments at a call site
        /// goes unnoticed.
        /// </summary>
        public PreSetsDisplayClass(string containerCss, string containerOuterCss, string imageUrl, string presetFileName)
        {
            ContainerCss = containerCss;
            ContainerOuterCss = containerOuterCss;
            ImageUrl = imageUrl;
            PresetFileName = presetFileName;
        }

        public string ContainerCss { get; set; }

        public string ContainerOuterCss { get; set; }

        public string ImageUrl { get; set; }

        public string PresetFileName { get; set; }
    }
}
