/*
 * Turns any value into JSON text, using a new JavaScriptSerializer on each call.
 */
using System.Web.Script.Serialization;

namespace EvriRen.Modules.LanraVexRotator.Helpers
{
    public static class JsonHelper
    {
        /// <summary>
        /// The value as JSON.
        /// </summary>
        public static string Serialize<T>(T value)
        {
            // Each call creates its own serializer, so no instance is shared between callers.
            return new JavaScriptSerializer().Serialize(value);
        }
    }
}
