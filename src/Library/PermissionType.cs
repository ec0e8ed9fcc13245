namespace EvriRen.Modules.LanraVexRotator.Library
{
    /// <summary>
    /// The module permission SettingsControllerDB.HasPermission checks.
    /// </summary>
    public enum PermissionType
    {
        Admin,
        Edit
    }
}
