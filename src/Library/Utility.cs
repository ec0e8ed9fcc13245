using System;
using DotNetNuke.Entities.Portals;

namespace EvriRen.Modules.LanraVexRotator.Library
{
    /// <summary>
    /// Writes the module's log entries to the server's error log, one line per entry with the
    /// portal, and the user and module where known.
    /// </summary>
    public static class Utility
    {
        public static void LogException(Exception exception, string message, int level, PortalSettings portalSettings)
        {
            Console.Error.WriteLine("LanraVexRotator [portal " + portalSettings.PortalId + ", level " + level + "] " + message + ": " + exception);
        }

        public static void LogMessage(string message, string logType, int userId, int moduleId, PortalSettings portalSettings)
        {
            Console.Error.WriteLine("LanraVexRotator " + logType + " [portal " + portalSettings.PortalId + ", user " + userId + ", module " + moduleId + "] " + message);
        }
    }
}
