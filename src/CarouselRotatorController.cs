/*
 * Loads and saves one CarouselRotatorSettings object per module through DataProvider. The module
 * id is paired with the controller's nameof string. Reading passes the settings type as the
 * generic argument and returns that type. Writing hands over the whole object and takes the module
 * id from its ModuleID property. Nothing is kept between calls. Positions are stored as strings,
 * while sizes, paddings and margins are ints.
 */
using EvriRen.Modules.LanraVexRotator.Library.DataAccessLayer;

namespace EvriRen.Modules.LanraVexRotator
{
    /// <summary>
    /// Stores the Carousel rotator's settings, one object per module.
    /// </summary>
    public static class CarouselRotatorController
    {
        /// <summary>
        /// A property bag with no behaviour: a fresh instance has null strings, false flags and
        /// zero numbers.
        /// </summary>
        public class CarouselRotatorSettings
        {
            public bool ArrAutoHide { get; set; }
            public bool ArrDisplay { get; set; }
            public bool ArrNextHAsRatio { get; set; }
            /// <summary>
            /// The arrow and pagination positions use string offsets (the *PosHOff and *PosVOff
            /// properties), unlike the int offsets in ChameleonRotatorSettings. Code that needs a
            /// number from them must parse it.
            /// </summary>
            public string ArrNextPosH { get; set; }
            public string ArrNextPosHOff { get; set; }
            public string ArrNextPosV { get; set; }
            public string ArrNextPosVOff { get; set; }
            public bool ArrNextVAsRatio { get; set; }
            public string ArrowsStyle { get; set; }
            public string ArrowsType { get; set; }
            public bool ArrPrevHAsRatio { get; set; }
            public string ArrPrevPosH { get; set; }
            public string ArrPrevPosHOff { get; set; }
            public string ArrPrevPosV { get; set; }
            public string ArrPrevPosVOff { get; set; }
            public bool ArrPrevVAsRatio { get; set; }
            public int DescriptionLenght { get; set; }
            public string Easing { get; set; }
            public bool Infinite { get; set; }
            public int Interval { get; set; }
            public bool IsDraggable { get; set; }
            /// <summary>
            /// The four item paddings and the four W*Margin values are separate ints, so each side
            /// is set on its own.
            /// </summary>
            public int ItemBottomPadding { get; set; }
            public int ItemLeftPadding { get; set; }
            public int ItemRightPadding { get; set; }
            public int ItemTopPadding { get; set; }
            /// <summary>
            /// InsertUpdateSettings writes under this id, so it must be filled before saving.
            /// </summary>
            public int ModuleID { get; set; }
            public int NumOfColumns { get; set; }
            public int NumOfRows { get; set; }
            public string Orientation { get; set; }
            public bool PagiDisplay { get; set; }
            public bool PagiHAsRatio { get; set; }
            public string PagiPosH { get; set; }
            public string PagiPosHOff { get; set; }
            public string PagiPosV { get; set; }
            public string PagiPosVOff { get; set; }
            public bool PagiVAsRatio { get; set; }
            public string RediOnClickTarget { get; set; }
            public int RotatorTypeID { get; set; }
            public string SettingsViewState { get; set; }
            public int SlideDuration { get; set; }
            public string SlideStep { get; set; }
            public string StepPageEffect { get; set; }
            public bool StripHtmlDesc { get; set; }
            public int TitleLenght { get; set; }
            public int WBottomMargin { get; set; }
            public int WLeftMargin { get; set; }
            public int WRightMargin { get; set; }
            public int WTopMargin { get; set; }
        }

        /// <summary>
        /// The module's stored settings, or null when none are stored.
        /// </summary>
        public static CarouselRotatorSettings GetSettings(int moduleId)
        {
            // The key comes from nameof, so renaming the class changes the string DataProvider
            // receives.
            return DataProvider.LoadSettings<CarouselRotatorSettings>(moduleId, nameof(CarouselRotatorController));
        }

        /// <summary>
        /// Inserts or replaces the settings of settings.ModuleID; true when they were written.
        /// </summary>
        public static bool InsertUpdateSettings(CarouselRotatorSettings settings)
        {
            // A null settings argument throws a NullReferenceException when ModuleID is read,
            // before DataProvider is called.
            return DataProvider.SaveSettings(settings.ModuleID, nameof(CarouselRotatorController), settings);
        }
    }
}
