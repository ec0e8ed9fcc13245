using EvriRen.Modules.LanraVexRotator.Library.DataAccessLayer;

namespace EvriRen.Modules.LanraVexRotator
{
    /// <summary>
    /// Stores the Multi rotator's settings, one object per module.
    /// </summary>
    public static class MultiRotatorController
    {
        public class MultiRotatorSettings
        {
            public bool? Autofill { get; set; }
            public bool? AutoHeight { get; set; }
            public bool? Autoplay { get; set; }
            public bool? Border { get; set; }
            public bool? CenterControls { get; set; }
            public int DescriptionLength { get; set; }
            public string Dir { get; set; }
            public bool? EndPause { get; set; }
            public string FillMode { get; set; }
            public bool? Fullheight { get; set; }
            public int? FullscreenMargin { get; set; }
            public bool? Fullwidth { get; set; }
            public bool? GrabCursor { get; set; }
            public int Height { get; set; }
            public bool? HeightLimit { get; set; }
            public bool? HideLayers { get; set; }
            public string LayersMode { get; set; }
            public string Layout { get; set; }
            public bool? Loop { get; set; }
            public int ModuleID { get; set; }
            public bool? mouseSwipe { get; set; }
            /// <summary>
            /// The video options; when not set, read from VideoParametersJson (the save sets only
            /// the JSON and then fills the form from the same object).
            /// </summary>
            public MultiRotatorVideoParameters MultiRotatorVideoParameters
            {
                get { return multiRotatorVideoParameters ?? DataProvider.Deserialize<MultiRotatorVideoParameters>(VideoParametersJson); }
                set { multiRotatorVideoParameters = value; }
            }
            private MultiRotatorVideoParameters multiRotatorVideoParameters;
            public bool? OverPause { get; set; }
            public int? Preload { get; set; }
            public string SettingsViewState { get; set; }
            public bool ShowDescription { get; set; }
            public bool ShowReadMore { get; set; }
            public bool ShowTitle { get; set; }
            public bool? Shuffle { get; set; }
            public bool SlideLink { get; set; }
            public bool? SmoothHeight { get; set; }
            public int? Space { get; set; }
            public int? Speed { get; set; }
            public int? Start { get; set; }
            public bool StripDescription { get; set; }
            public bool? Swipe { get; set; }
            public int TitleLength { get; set; }
            public string VideoParametersJson { get; set; }
            public string View { get; set; }
            public bool? Wheel { get; set; }
            public int Width { get; set; }
        }

        /// <summary>
        /// The video options, stored as JSON in MultiRotatorSettings.VideoParametersJson.
        /// </summary>
        public class MultiRotatorVideoParameters
        {
            public bool Mute { get; set; }
            public bool Loop { get; set; }
            public bool Autopause { get; set; }
            public string FillMode { get; set; }
        }

        /// <summary>
        /// The module's stored settings, or null when none are stored. The video options are read
        /// back from VideoParametersJson.
        /// </summary>
        public static MultiRotatorSettings GetSettings(int moduleId)
        {
            var settings = DataProvider.LoadSettings<MultiRotatorSettings>(moduleId, nameof(MultiRotatorController));
            if (settings != null)
                settings.MultiRotatorVideoParameters = DataProvider.Deserialize<MultiRotatorVideoParameters>(settings.VideoParametersJson);
            return settings;
        }

        /// <summary>
        /// Inserts or replaces the settings of settings.ModuleID; true when they were written.
        /// </summary>
        public static bool InsertUpdateSettings(MultiRotatorSettings settings)
        {
            return DataProvider.SaveSettings(settings.ModuleID, nameof(MultiRotatorController), settings);
        }
    }
}
