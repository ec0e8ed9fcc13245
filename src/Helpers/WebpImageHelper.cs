using System.IO;
using System.Net;

namespace EvriRen.Modules.LanraVexRotator.Helpers
{
    public static class WebpImageHelper
    {
        /// <summary>
        /// True when the image handler exists at handlerPath and a request to handlerUrl is
        /// answered with 200 and a WebP image; false on any failure.
        /// </summary>
        public static bool CheckWebpImage(string handlerUrl, string handlerPath)
        {
            if (!File.Exists(handlerPath))
            {
                return false;
            }
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(handlerUrl);
                request.Accept = "image/webp";
                request.Timeout = 5000;
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    return response.StatusCode == HttpStatusCode.OK && response.ContentType.StartsWith("image/webp");
                }
            }
            catch (System.Exception)
            {
                return false;
            }
        }
    }
}
