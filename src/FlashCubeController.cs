/*
 * Keeps the FlashCube rotator's settings in one property bag and hands it to DataProvider for
 * loading and saving under the key nameof(FlashCubeController) together with a module id.
 * GetSettings and InsertUpdateSettings use the same key, so an object saved by one is the object
 * the other reads back for that module.
 */
using EvriRen.Modules.LanraVexRotator.Library.DataAccessLayer;

namespace EvriRen.Modules.LanraVexRotator
{
    /// <summary>
    /// Stores the FlashCube rotator's settings, one object per module.
    /// </summary>
    public static class FlashCubeController
    {
        /// <summary>
        /// Most values are kept as strings, as entered and without parsing; only ModuleID,
        /// RotatorTypeID and TitleLenght are ints.
        /// </summary>
        public class FlashCubeRotatorSettings
        {
            public string Autoplay { get; set; }
            public string ControlAlpha { get; set; }
            public string ControlAlphaOver { get; set; }
            public string ControlColor1 { get; set; }
            public string ControlColor2 { get; set; }
            public string ControlDistance { get; set; }
            public string ControlsAlign { get; set; }
            public string ControlSize { get; set; }
            public string ControlsX { get; set; }
            public string ControlsY { get; set; }
            public string CubeDistance { get; set; }
            public string Delay { get; set; }
            public string DepthOffset { get; set; }
            public string DropShadowAlpha { get; set; }
            public string DropShadowBlurX { get; set; }
            public string DropShadowBlurY { get; set; }
            public string DropShadowDistance { get; set; }
            public string DropShadowScale { get; set; }
            public string FieldOfView { get; set; }
            public string InfoBackground { get; set; }
            public string InfoBackgroundAlpha { get; set; }
            public string InfoMargin { get; set; }
            public string InfoSharpness { get; set; }
            public string InfoThickness { get; set; }
            public string InfoWidth { get; set; }
            public string InnerSideColor { get; set; }
            public string LoaderColor { get; set; }
            public string MenuColor1 { get; set; }
            public string MenuColor2 { get; set; }
            public string MenuColor3 { get; set; }
            public string MenuDistanceX { get; set; }
            public string MenuDistanceY { get; set; }
            /// <summary>
            /// The module the object belongs to; InsertUpdateSettings takes the storage key from
            /// here, so it must be set before saving.
            /// </summary>
            public int ModuleID { get; set; }
            public string Pieces { get; set; }
            public int RotatorTypeID { get; set; }
            public string SideShadowAlpha { get; set; }
            public string Time { get; set; }
            /// <summary>
            /// The one setting besides the two ids that is typed as int, so it holds only a whole
            /// number.
            /// </summary>
            public int TitleLenght { get; set; }
            public string TooltipColor { get; set; }
            public string TooltipHeight { get; set; }
            public string TooltipMarginLeft { get; set; }
            public string TooltipMarginRight { get; set; }
            public string TooltipTextColor { get; set; }
            public string TooltipTextSharpness { get; set; }
            public string TooltipTextStyle { get; set; }
            public string TooltipTextThickness { get; set; }
            public string TooltipTextY { get; set; }
            public string Transition { get; set; }
        }

        /// <summary>
        /// The module's stored settings, or null when none are stored.
        /// </summary>
        public static FlashCubeRotatorSettings GetSettings(int moduleId)
        {
            // nameof is fixed at compile time, so renaming the class changes the key and
            // previously stored settings would no longer be found by it.
            return DataProvider.LoadSettings<FlashCubeRotatorSettings>(moduleId, nameof(FlashCubeController));
        }

        /// <summary>
        /// Inserts or replaces the settings of settings.ModuleID; true when they were written.
        /// </summary>
        public static bool InsertUpdateSettings(FlashCubeRotatorSettings settings)
        {
            // settings must not be null, since its ModuleID is read to pick the row; the whole
            // object is written under the same key GetSettings reads.
            return DataProvider.SaveSettings(settings.ModuleID, nameof(FlashCubeController), settings);
        }
    }
}
