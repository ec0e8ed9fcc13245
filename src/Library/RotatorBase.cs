using System;
using System.Globalization;
using DotNetNuke.Common;
using DotNetNuke.Entities.Modules;

namespace EvriRen.Modules.LanraVexRotator.Library
{
    /// <summary>
    /// Base of the module's controls: the module facts and helpers the settings page shares.
    /// </summary>
    public class RotatorBase : PortalModuleBase
    {
        /// <summary>
        /// The oldest Gallery and News module versions whose data the rotator can read.
        /// </summary>
        private const string MinGalleryVersion = "1.0.0";
        private const string MinNewsVersion = "1.0.0";

        /// <summary>
        /// The module's name in log messages.
        /// </summary>
        protected const string Name = "LanraVexRotator";

        /// <summary>
        /// Values the settings page compares its lists with. It hides PortalModuleBase.Settings,
        /// which the page never reads.
        /// </summary>
        public new static class Settings
        {
            /// <summary>The value of the "select one" placeholder item of the pickers.</summary>
            public const string LS_SELECTONE = "0";

            /// <summary>The separator before the module id in a "TabModuleID|ModuleID" list value.</summary>
            public const string LS_SELECTFile = "|";
        }

        /// <summary>
        /// The code of the current culture, e.g. "en-US".
        /// </summary>
        public string LocaleCode
        {
            get { return CultureInfo.CurrentCulture.Name; }
        }

        /// <summary>
        /// The portal's default language code.
        /// </summary>
        public string DefaultLocaleCode
        {
            get { return PortalSettings.DefaultLanguage; }
        }

        /// <summary>
        /// True when DNN lets the user edit the module: superusers and the portal's administrators.
        /// </summary>
        public bool HasDnnEditPermissions
        {
            get { return UserInfo.IsSuperUser || UserInfo.IsInRole(PortalSettings.AdministratorRoleName); }
        }

        /// <summary>
        /// This settings page with the parameters it needs (ctrl and moduleid).
        /// </summary>
        public string RotatorSettingsURL
        {
            get { return Globals.NavigateURL(TabId, "", "ctl=Edit", "mid=" + ModuleId, "ctrl=Edit", "moduleid=" + ModuleId); }
        }

        /// <summary>
        /// Sends the browser to url and ends the request.
        /// </summary>
        public void Redirect(string url)
        {
            Response.Redirect(url, true);
        }

        /// <summary>
        /// True when the Gallery module is installed (version not null) at the minimum version or later.
        /// </summary>
        public bool HasMinGalleryVersion(string version)
        {
            return IsAtLeast(version, MinGalleryVersion);
        }

        /// <summary>
        /// True when the News module is installed (version not null) at the minimum version or later.
        /// </summary>
        public bool HasMinNewsVersion(string version)
        {
            return IsAtLeast(version, MinNewsVersion);
        }

        private static bool IsAtLeast(string version, string minimum)
        {
            Version installed;
            return Version.TryParse(version, out installed) && installed >= new Version(minimum);
        }
    }
}
