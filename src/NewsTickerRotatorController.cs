using EvriRen.Modules.LanraVexRotator.Library.DataAccessLayer;

namespace EvriRen.Modules.LanraVexRotator
{
    /// <summary>
    /// Stores the NewsTicker rotator's settings, one object per module.
    /// </summary>
    public static class NewsTickerRotatorController
    {
        public class NewsTickerRotatorSettings
        {
            public bool autoStart { get; set; }
            public int ModuleID { get; set; }
            public bool pauseOnHover { get; set; }
            public string RedirectOnClickTarget { get; set; }
            public int RotatorTypeID { get; set; }
            public string SettingsViewState { get; set; }
            public bool showControls { get; set; }
            public bool showTickerTitle { get; set; }
            public string style { get; set; }
            public int stylespeed { get; set; }
            public string tickerTitle { get; set; }
        }

        /// <summary>
        /// The module's stored settings, or null when none are stored.
        /// </summary>
        public static NewsTickerRotatorSettings GetSettings(int moduleId)
        {
            return DataProvider.LoadSettings<NewsTickerRotatorSettings>(moduleId, nameof(NewsTickerRotatorController));
        }

        /// <summary>
        /// Inserts or replaces the settings of settings.ModuleID; true when they were written.
        /// </summary>
        public static bool InsertUpdateSettings(NewsTickerRotatorSettings settings)
        {
            return DataProvider.SaveSettings(settings.ModuleID, nameof(NewsTickerRotatorController), settings);
        }
    }
}
