/*
 * Stores the settings that every rotator type shares, one row per module in the
 * LanraVexRotator_Module table. IURotatorSettings writes the whole LanraVexRotatorModule object,
 * serialized by DataProvider, into the Value column beside copies of a few of its fields, and
 * GetRotatorModuleSettings reads back only Value and rebuilds the object from it. The class sits
 * in the global namespace, not in EvriRen.Modules.LanraVexRotator like the per-type controllers.
 */
using EvriRen.Modules.LanraVexRotator.Administration.Components;
using EvriRen.Modules.LanraVexRotator.Library.DataAccessLayer;

/// <summary>
/// The settings every rotator type shares, one stored row per module.
/// </summary>
public static class RotatorModuleController
{
    public class LanraVexRotatorModule
    {
        public bool CacheContent { get; set; }
        public string ControlName { get; set; }
        public bool CreateMainPicture { get; set; }
        public bool CreateThumbnail { get; set; }
        public int CropMethod { get; set; }
        public string CssClass { get; set; }
        public bool EnableWebpImages { get; set; }
        public bool Fallback { get; set; }
        public int FullRotatorH { get; set; }
        public int FullRotatorW { get; set; }
        public int GlobalJpegQuality { get; set; }
        public bool HideUnlocalizedItems { get; set; }
        public string HtmTemplate { get; set; }
        public bool ItemHeightType { get; set; }
        public bool ItemWidthType { get; set; }
        /// <summary>
        /// Nullable, so a module with no list id can be told apart from one whose id is 0.
        /// </summary>
        public int? ListID { get; set; }
        public short ListNewsGallery { get; set; }
        public bool MainHeightType { get; set; }
        public bool MainWidthType { get; set; }
        public string MCBorderColor { get; set; }
        public int MCBorderSize { get; set; }
        public int ModuleID { get; set; }
        public int NumToRotate { get; set; }
        public int PictureH { get; set; }
        public int PictureW { get; set; }
        public int PortalID { get; set; }
        public bool Randomize { get; set; }
        /// <summary>
        /// An enum; IURotatorSettings stores it in the RotatorTypeID column as its underlying int.
        /// </summary>
        public RotatorType RotatorTypeID { get; set; }
        public string ScriptName { get; set; }
        public string ScriptVersion { get; set; }
        public string SettingsName { get; set; }
        public string ShadowCss { get; set; }
        public string ShadowStyle { get; set; }
        public string ThemeName { get; set; }
        public int ThumbH { get; set; }
        public int ThumbW { get; set; }
        public int UserID { get; set; }
        public int Visibility { get; set; }
        public int WebpImageQuality { get; set; }
    }

    /// <summary>
    /// The module's stored settings, or null when the module has none yet.
    /// </summary>
    public static LanraVexRotatorModule GetRotatorModuleSettings(int moduleId)
    {
        // Only the Value column is read, so the ModuleID, PortalID, RotatorTypeID and SettingsName
        // columns never feed back into the object; the (string) cast leaves a null scalar as null.
        return DataProvider.Deserialize<LanraVexRotatorModule>((string)DataProvider.ExecuteScalar(
            "SELECT Value FROM LanraVexRotator_Module WHERE ModuleID = @ModuleID", "@ModuleID", moduleId));
    }

    /// <summary>
    /// Inserts or replaces the module's row; true when it was written.
    /// </summary>
    public static bool IURotatorSettings(LanraVexRotatorModule module)
    {
        // INSERT OR REPLACE is SQLite syntax that removes any row clashing on a unique or primary
        // key before inserting; the > 0 test turns the affected-row count into the result, true
        // when at least one row was written.
        return DataProvider.ExecuteNonQuery(
            "INSERT OR REPLACE INTO LanraVexRotator_Module (ModuleID, PortalID, RotatorTypeID, SettingsName, Value) VALUES (@ModuleID, @PortalID, @RotatorTypeID, @SettingsName, @Value)",
            "@ModuleID", module.ModuleID, "@PortalID", module.PortalID, "@RotatorTypeID", (int)module.RotatorTypeID,
            "@SettingsName", module.SettingsName, "@Value", DataProvider.Serialize(module)) > 0;
    }
}
