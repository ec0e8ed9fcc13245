/*
 * Keeps the poker carousel rotator's display options as one flat object and passes it to and from
 * DataProvider, keyed by a module id plus the controller's name. GetSettings looks the object up
 * by module id, and InsertUpdateSettings saves it under the id held in its own ModuleID property,
 * so the object carries its own key.
 */
using EvriRen.Modules.LanraVexRotator.Library.DataAccessLayer;

namespace EvriRen.Modules.LanraVexRotator
{
    /// <summary>
    /// Stores the PokerCarousel rotator's settings, one object per module.
    /// </summary>
    public static class PokerCarouselRotatorController
    {
        public class PokerCarouselRotatorSettings
        {
            public string after { get; set; }
            public bool autoplay { get; set; }
            public int autoplayInterval { get; set; }
            /// <summary>
            /// Opacity, zoom, reflection and margin values are strings while sizes and offsets are
            /// ints, so the string ones are kept as whatever text is set, with no numeric check.
            /// </summary>
            public string backOpacity { get; set; }
            public string backZoom { get; set; }
            public string before { get; set; }
            public int bottom { get; set; }
            public string buttonNav { get; set; }
            public int carouselHeight { get; set; }
            public int carouselWidth { get; set; }
            public bool description { get; set; }
            public int descriptionLenght { get; set; }
            public bool directionNav { get; set; }
            public int frontHeight { get; set; }
            public int frontWidth { get; set; }
            public string hAlign { get; set; }
            public string hMargin { get; set; }
            public int left { get; set; }
            /// <summary>
            /// InsertUpdateSettings takes its storage key from this property, so an object left at
            /// the default 0 is saved under module id 0.
            /// </summary>
            public int ModuleID { get; set; }
            public bool mouse { get; set; }
            public bool pauseOnHover { get; set; }
            public bool reflection { get; set; }
            public string reflectionColor { get; set; }
            public string reflectionHeight { get; set; }
            public string reflectionOpacity { get; set; }
            public int right { get; set; }
            public int RotatorTypeID { get; set; }
            public string SettingsViewState { get; set; }
            public bool shadow { get; set; }
            public int speed { get; set; }
            public int titleLenght { get; set; }
            public int top { get; set; }
            public string vAlign { get; set; }
            public string vMargin { get; set; }
        }

        /// <summary>
        /// The module's stored settings, or null when none are stored.
        /// </summary>
        public static PokerCarouselRotatorSettings GetSettings(int moduleId)
        {
            // nameof yields the class name as a fixed string, and InsertUpdateSettings passes the
            // same one, so reads and writes stay matched; renaming the class changes that string
            // for both.
            return DataProvider.LoadSettings<PokerCarouselRotatorSettings>(moduleId, nameof(PokerCarouselRotatorController));
        }

        /// <summary>
        /// Inserts or replaces the settings of settings.ModuleID; true when they were written.
        /// </summary>
        public static bool InsertUpdateSettings(PokerCarouselRotatorSettings settings)
        {
            return DataProvider.SaveSettings(settings.ModuleID, nameof(PokerCarouselRotatorController), settings);
        }
    }
}
