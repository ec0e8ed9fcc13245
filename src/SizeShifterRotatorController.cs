using EvriRen.Modules.LanraVexRotator.Library.DataAccessLayer;

namespace EvriRen.Modules.LanraVexRotator
{
    /// <summary>
    /// Stores the SizeShifter rotator's settings, one object per module.
    /// </summary>
    public static class SizeShifterRotatorController
    {
        public class SizeShifterRotatorSettings
        {
            public bool autoPlay { get; set; }
            public int captionWidth { get; set; }
            public string contentPosition { get; set; }
            public int delay { get; set; }
            public int descriptionLenght { get; set; }
            public string fallback3d { get; set; }
            public bool keyNav { get; set; }
            public int ModuleID { get; set; }
            public int RotatorTypeID { get; set; }
            public string SettingsViewState { get; set; }
            public int thumbMargin { get; set; }
            public int titleLenght { get; set; }
            public string transition { get; set; }
            public int transitionDuration { get; set; }
            public bool useArrows { get; set; }
            public bool usePagination { get; set; }
            public bool useThumbs { get; set; }
        }

        /// <summary>
        /// The module's stored settings, or null when none are stored.
        /// </summary>
        public static SizeShifterRotatorSettings GetSettings(int moduleId)
        {
            return DataProvider.LoadSettings<SizeShifterRotatorSettings>(moduleId, nameof(SizeShifterRotatorController));
        }

        /// <summary>
        /// Inserts or replaces the settings of settings.ModuleID; true when they were written.
        /// </summary>
        public static bool InsertUpdateSettings(SizeShifterRotatorSettings settings)
        {
            return DataProvider.SaveSettings(settings.ModuleID, nameof(SizeShifterRotatorController), settings);
        }
    }
}
