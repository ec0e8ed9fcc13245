namespace EvriRen.Modules.LanraVexRotator.Library
{
    /// <summary>
    /// The image types whose themes are kept under imagerotatorthemes/&lt;type&gt;/; each value is
    /// its folder name.
    /// </summary>
    public static class ImageType
    {
        public const string TwoPointOPlusFeed = "TwoPointOPlusFeed";
        public const string BuildInsSlideShowRotator = "BuildInsSlideShowRotator";
        public const string BuildInsFlash3DImageRotator = "BuildInsFlash3DImageRotator";
        public const string Randomizer = "Randomizer";
        public const string TwoPointOPlusZoomPreview = "TwoPointOPlusZoomPreview";
        public const string SlideShowRotator = "SlideShowRotator";
        public const string SplashRotator = "SplashRotator";
    }
}
