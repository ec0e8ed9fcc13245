/*
 * Collects in one static class the literal names and relative paths of the rotator XML format, so
 * every piece of code that writes or compares these names uses one spelling. It holds only const
 * strings and has no logic. Because they are const, each value is copied into the code that uses
 * it at compile time, so a changed value takes effect only in code rebuilt against it.
 */
namespace EvriRen.Modules.LanraVexRotator.Library
{
    /// <summary>
    /// Names of the elements and attributes of the rotator XML file (ExportRotatorXml), and the
    /// folders it refers to. XML_HTML and XML_FLV are also the content types of those items.
    /// </summary>
    public static class RotatorXMLConstants
    {
        /// <summary>
        /// There is no leading slash, so the path resolves relative to whatever base it is joined
        /// to, never from a root.
        /// </summary>
        public const string FLV_PLAYER_PATH = "flash/flvplayer.swf";
        /// <summary>
        /// It ends with a slash, so a file name can be appended directly; adding another separator
        /// when joining would give a double slash.
        /// </summary>
        public const string ROTATOR_IMAGE_FOLDER = "LanraVexRotatorData/";
        /// <summary>
        /// The names from here on are camelCase, and XML names are case-sensitive, so each value
        /// must keep its exact casing to match the file.
        /// </summary>
        public const string XML_AUTOPLAY = "autoplay";
        public const string XML_CONTROL_COLOR_1 = "controlColor1";
        public const string XML_CONTROL_COLOR_2 = "controlColor2";
        public const string XML_CONTROL_COLOR_ALPHA = "controlColorAlpha";
        public const string XML_CONTROL_COLOR_ALPHA_OVER = "controlColorAlphaOver";
        public const string XML_CONTROL_DISTANCE = "controlDistance";
        public const string XML_CONTROL_HORIZONTAL_POSITION = "controlHorizontalPosition";
        public const string XML_CONTROL_SIZE = "controlSize";
        public const string XML_CONTROL_X = "controlX";
        public const string XML_CONTROL_Y = "controlY";
        public const string XML_CUBE_DISTANCE = "cubeDistance";
        public const string XML_DELAY = "delay";
        public const string XML_DEPTH_OFFSET = "depthOffset";
        public const string XML_FILE = "file";
        public const string XML_FILE_PATH = "filePath";
        public const string XML_FLV = "flv";
        public const string XML_FOV = "fov";
        public const string XML_FRAME_DROP_SHADOW_ALPHA = "frameDropShadowAlpha";
        public const string XML_FRAME_DROP_SHADOW_BLURY = "frameDropShadowBlury";
        public const string XML_FRAME_DROP_SHADOW_DISTANCE = "frameDropShadowDistance";
        /// <summary>
        /// Keep this value spelled exactly as it is; it is the literal name in the file, and the
        /// constant name only mirrors it.
        /// </summary>
        public const string XML_FRAME_DROP_SHADOW_FBLURX = "frameDropShadowFblurx";
        public const string XML_FRAME_DROP_SHADOW_SCALE = "frameDropShadowScale";
        public const string XML_FRAME_SIDE_SHADOW_ALPHA = "frameSideShadowAlpha";
        /// <summary>
        /// This string is both a name in the XML and a content type, so changing it changes both
        /// uses at once.
        /// </summary>
        public const string XML_HTML = "html";
        public const string XML_IMAGES = "images";
        public const string XML_IMAGE_INFO_BACKGROUND = "imageInfoBackground";
        public const string XML_IMAGE_INFO_BACKGROUND_ALPHA = "imageInfoBackgroundAlpha";
        public const string XML_IMAGE_INFO_MARGIN = "imageInfoMargin";
        public const string XML_IMAGE_INFO_SHARPNESS = "imageInfoSharpness";
        public const string XML_IMAGE_INFO_THICKNESS = "imageInfoThickness";
        public const string XML_IMAGE_INFO_WIDTH = "imageInfoWidth";
        /// <summary>
        /// The img-prefixed names and the imageInfo-prefixed names are separate names in the file;
        /// the two prefixes are not interchangeable.
        /// </summary>
        public const string XML_IMG_HEIGHT = "imgHeight";
        public const string XML_IMG_INFO = "imgInfo";
        public const string XML_IMG_LINK = "imgLink";
        public const string XML_IMG_TITLE = "imgTitle";
        public const string XML_IMG_WIDTH = "imgWidth";
        public const string XML_LINK_URL = "linkUrl";
        public const string XML_LINK_WINDOWS = "linkWindows";
        public const string XML_MENU_COLOR_1 = "menuColor1";
        public const string XML_MENU_COLOR_2 = "menuColor2";
        public const string XML_MENU_COLOR_3 = "menuColor3";
        public const string XML_MENU_DISTANCE_X = "menuDistanceX";
        public const string XML_MENU_DISTANCE_Y = "menuDistanceY";
        public const string XML_PIECES = "pieces";
        public const string XML_SETTINGS = "settings";
        public const string XML_SWF = "swf";
        public const string XML_TIME = "time";
        public const string XML_TOOLTIP_COLOR = "tooltipColor";
        public const string XML_TOOLTIP_HEIGHT = "tooltipHeight";
        public const string XML_TOOLTIP_TEXT_COLOR = "tooltipTextColor";
        public const string XML_TOOLTIP_TEXT_MARGIN_LEFT = "tooltipTextMarginLeft";
        public const string XML_TOOLTIP_TEXT_MARGIN_RIGHT = "tooltipTextMarginRight";
        public const string XML_TOOLTIP_TEXT_SHARPNESS = "tooltipTextSharpness";
        public const string XML_TOOLTIP_TEXT_STYLE = "tooltipTextStyle";
        public const string XML_TOOLTIP_TEXT_THICKNESS = "tooltipTextThickness";
        public const string XML_TOOLTIP_TEXT_Y = "tooltipTextY";
        public const string XML_TRANSITION = "transition";
        public const string XML_TRANSITIONS = "transitions";
    }
}
