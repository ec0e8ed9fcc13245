/*
 * Loads and saves one ChameleonRotatorSettings object per module through DataProvider, keyed by
 * the module id and this controller's nameof string. Unlike the Advanced and Carousel controllers,
 * GetSettings also forwards a useCache flag to the provider. InsertUpdateSettings takes the module
 * id from the object it saves, so loading, changing and saving one object writes back to the same
 * module. The settings class is a flat set of properties, and its placed elements repeat one
 * shape. That shape is a string horizontal and vertical position, an int offset for each axis, and
 * a bool AsRatio flag for each axis.
 */
using EvriRen.Modules.LanraVexRotator.Library.DataAccessLayer;

namespace EvriRen.Modules.LanraVexRotator
{
    /// <summary>
    /// Stores the Chameleon rotator's settings, one object per module.
    /// </summary>
    public static class ChameleonRotatorController
    {
        /// <summary>
        /// A property bag with no behaviour. A new instance has null strings, false flags and zero
        /// ints, so anything read before a load or assignment sees those values.
        /// </summary>
        public class ChameleonRotatorSettings
        {
            /// <summary>
            /// The AP, APInd and APT groups follow the shared position shape. The APT group has no
            /// AsRatio flags of its own; the separate ATTPosHAsRatio and ATTPosVAsRatio properties
            /// further down are the nearest match.
            /// </summary>
            public bool APEnabled { get; set; }
            public bool APIndFlipDriect { get; set; }
            public bool APindHAsRatio { get; set; }
            public int APIndHeight { get; set; }
            public bool APIndiDisplay { get; set; }
            public string APIndOrientation { get; set; }
            public string APIndPosH { get; set; }
            public bool APindPosHAsRatio { get; set; }
            public int APIndPosHOff { get; set; }
            public string APIndPosV { get; set; }
            public bool APindPosVAsRatio { get; set; }
            public int APIndPosVOff { get; set; }
            public bool APindWAsRatio { get; set; }
            public int APIndWidth { get; set; }
            public int APInterval { get; set; }
            public bool APPauseOnHover { get; set; }
            public bool APTAutoHide { get; set; }
            public bool APTDisplay { get; set; }
            public int APTHideSpeed { get; set; }
            public string APTPosH { get; set; }
            public int APTPosHOff { get; set; }
            public string APTPosV { get; set; }
            public int APTPosVOff { get; set; }
            /// <summary>
            /// Next and previous arrows each have string positions, int offsets and per-axis
            /// AsRatio flags. Their offsets are ints here, whereas CarouselRotatorSettings keeps
            /// them as strings.
            /// </summary>
            public bool ArrAutoHide { get; set; }
            public bool ArrDisplay { get; set; }
            public int ArrHideSpeed { get; set; }
            public string ArrNextPosH { get; set; }
            public bool ArrnextPosHAsRatio { get; set; }
            public int ArrNextPosHOff { get; set; }
            public string ArrNextPosV { get; set; }
            public bool ArrnextPosVAsRatio { get; set; }
            public int ArrNextPosVOff { get; set; }
            public string ArrPrevPosH { get; set; }
            public bool ArrPrevPosHAsRatio { get; set; }
            public int ArrPrevPosHOff { get; set; }
            public string ArrPrevPosV { get; set; }
            public bool ArrPrevPosVAsRatio { get; set; }
            public int ArrPrevPosVOff { get; set; }
            public bool ATTPosHAsRatio { get; set; }
            public bool ATTPosVAsRatio { get; set; }
            /// <summary>
            /// DragNavigation and KeyBrowse are independent flags. Nothing in this class ties them
            /// together.
            /// </summary>
            public bool DragNavigation { get; set; }
            public bool HeightReferencesWidth { get; set; }
            public int ItemInfDescriptionLenght { get; set; }
            public bool ItemInfDisplay { get; set; }
            public bool ItemInfHAsRatio { get; set; }
            public int ItemInfHeight { get; set; }
            public string ItemInfPosH { get; set; }
            public bool ItemInfPosHAsRatio { get; set; }
            public int ItemInfPosHOff { get; set; }
            public string ItemInfPosV { get; set; }
            public bool ItemInfPosVAsRatio { get; set; }
            public int ItemInfPosVOff { get; set; }
            public bool ItemInfShowOnHover { get; set; }
            public int ItemInfTitleLenght { get; set; }
            public bool ItemInfWAsRatio { get; set; }
            public int ItemInfWidth { get; set; }
            public bool KeyBrowse { get; set; }
            /// <summary>
            /// This alignment is an int, while the MP position values below are strings. They are
            /// set and read in different ways.
            /// </summary>
            public int MainPanelImageAlign { get; set; }
            public int ModuleID { get; set; }
            public bool MPDisplay { get; set; }
            public bool MPEffFade { get; set; }
            public bool MPEffSlideDown { get; set; }
            public bool MPEffSlideLeft { get; set; }
            public bool MPEffSlideRight { get; set; }
            public bool MPEffSlideUp { get; set; }
            public bool MPEffStripes { get; set; }
            /// <summary>
            /// Stripe direction and start are ints, and orientation is a string. Each has a
            /// separate Rand flag, so a stored fixed value can sit beside a set random flag.
            /// </summary>
            public int MPEffStripesDirection { get; set; }
            public int MPEffStripesNumOf { get; set; }
            public string MPEffStripesOrientation { get; set; }
            public bool MPEffStripesRandDirect { get; set; }
            public bool MPEffStripesRandOrient { get; set; }
            public bool MPEffStripesRandStartAt { get; set; }
            public int MPEffStripesStartAt { get; set; }
            public string MPPosH { get; set; }
            public bool MPPosHAsRatio { get; set; }
            public int MPPosHOff { get; set; }
            public string MPPosV { get; set; }
            public bool MPPosVAsRatio { get; set; }
            public int MPPosVOff { get; set; }
            public int MPTransDuration { get; set; }
            public string PagiDirection { get; set; }
            public bool PagiDisplay { get; set; }
            public int PagiPageAtOnce { get; set; }
            public string PagiPosH { get; set; }
            public bool PagiPosHAsRatio { get; set; }
            public int PagiPosHOff { get; set; }
            public string PagiPosV { get; set; }
            public bool PagiPosVAsRatio { get; set; }
            public int PagiPosVOff { get; set; }
            public bool RediOnClick { get; set; }
            public string RediOnClickTarget { get; set; }
            public bool ResizeToContent { get; set; }
            /// <summary>
            /// RotatorTypeID and ModuleID are plain ints. Nothing here checks them against each
            /// other or against RotatorType.
            /// </summary>
            public int RotatorTypeID { get; set; }
            public string SettingsViewState { get; set; }
            public bool SlideForceH { get; set; }
            public bool SlideForceV { get; set; }
            public int SliderHeight { get; set; }
            public int SliderWidth { get; set; }
            /// <summary>
            /// The three social button flags are independent of SocialDisplay. A button flag can be
            /// true while the whole group is hidden.
            /// </summary>
            public bool SocialButtFace { get; set; }
            public bool SocialButtGoogle { get; set; }
            public bool SocialButtTwitter { get; set; }
            public string SocialDirection { get; set; }
            public bool SocialDisplay { get; set; }
            public bool SocialLoadAfterEffect { get; set; }
            public string SocialPosH { get; set; }
            public bool SocialPosHAsRatio { get; set; }
            public int SocialPosHOff { get; set; }
            public string SocialPosV { get; set; }
            public bool SocialPosVAsRatio { get; set; }
            public int SocialPosVOff { get; set; }
            public bool StrechImage { get; set; }
            public bool StripDescription { get; set; }
            public bool ThumbCaptions { get; set; }
            /// <summary>
            /// The thumbnail container has int sizes and offsets with AsRatio flags. Its string
            /// horizontal position is the property ThumiContPosH, listed further down.
            /// </summary>
            public int ThumbContH { get; set; }
            public bool ThumbContHAsRatio { get; set; }
            public bool ThumbContPosHAsRatio { get; set; }
            public int ThumbContPosHOff { get; set; }
            public string ThumbContPosV { get; set; }
            public bool ThumbContPosVAsRatio { get; set; }
            public int ThumbContPosVOff { get; set; }
            public int ThumbContW { get; set; }
            public bool ThumbContWAsRatio { get; set; }
            public string ThumbPagiDirection { get; set; }
            public int ThumbPagiDuration { get; set; }
            public string ThumbPagiEasing { get; set; }
            public bool ThumbsAutoHide { get; set; }
            public bool ThumbsDisplay { get; set; }
            public int ThumbsHideSpeed { get; set; }
            public int ThumbTitleLenght { get; set; }
            public string ThumiContPosH { get; set; }
            public string TooltipsCssClass { get; set; }
            public bool TooltipsDescription { get; set; }
            /// <summary>
            /// Tooltip title and description lengths are ints stored apart from their show flags. A
            /// length is kept even when its flag is false.
            /// </summary>
            public int TooltipsDescriptionLenght { get; set; }
            public bool TooltipsDisplay { get; set; }
            public string TooltipsPosition { get; set; }
            public bool TooltipsTitle { get; set; }
            public int TooltipsTitleLenght { get; set; }
            public bool VideoAutoPlay { get; set; }
        }

        /// <summary>
        /// The module's stored settings, or null when none are stored; with useCache they are
        /// kept in the cache until the next save.
        /// </summary>
        public static ChameleonRotatorSettings GetSettings(int moduleId, bool useCache)
        {
            // When useCache is false, the flag is still passed on unchanged. Whether anything is
            // read from or put into a cache is then up to DataProvider.
            return DataProvider.LoadSettings<ChameleonRotatorSettings>(moduleId, nameof(ChameleonRotatorController), useCache);
        }

        /// <summary>
        /// Inserts or replaces the settings of settings.ModuleID; true when they were written.
        /// </summary>
        public static bool InsertUpdateSettings(ChameleonRotatorSettings settings)
        {
            // ModuleID is read from settings first, so a null argument throws a
            // NullReferenceException before the save.
            return DataProvider.SaveSettings(settings.ModuleID, nameof(ChameleonRotatorController), settings);
        }
    }
}
