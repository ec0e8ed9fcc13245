using System.Data;
using DotNetNuke.Entities.Users;
using EvriRen.Modules.LanraVexRotator.Library.DataAccessLayer;

namespace EvriRen.Modules.LanraVexRotator.Library
{
    public static class SettingsControllerDB
    {
        /// <summary>
        /// True for super users and administrators, and for users in a role that was given the
        /// permission (LanraVexRotator_Permissions).
        /// </summary>
        public static bool HasPermission(UserInfo user, string administratorRoleName, PermissionType permission)
        {
            if (user.IsSuperUser || user.IsInRole(administratorRoleName))
                return true;
            foreach (DataRow row in DataProvider.ExecuteDataSet("SELECT RoleName FROM LanraVexRotator_Permissions WHERE PermissionType = @PermissionType",
                "@PermissionType", (int)permission).Tables[0].Rows)
            {
                if (user.IsInRole((string)row["RoleName"]))
                    return true;
            }
            return false;
        }
    }
}
