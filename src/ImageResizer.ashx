<%@ WebHandler Language="C#" Class="EvriRen.Modules.LanraVexRotator.ImageResizer" %>
<%@ Assembly Name="System.Drawing" %>

using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Web;

namespace EvriRen.Modules.LanraVexRotator
{
    /// <summary>
    /// Answers ImageResizer.ashx?image=&lt;path&gt;&amp;format=&lt;webp|jpeg|png|gif&gt;&amp;quality=&lt;1-100&gt;.
    /// The path is a virtual path, or one relative to this handler's folder. The image is sent
    /// re-encoded in the asked format when the server's imaging library has an encoder for it, and
    /// otherwise as it is, under its own content type. WebpImageHelper.CheckWebpImage asks for
    /// format=webp and reads the content type it gets back.
    /// </summary>
    public class ImageResizer : IHttpHandler
    {
        public bool IsReusable
        {
            get { return true; }
        }

        public void ProcessRequest(HttpContext context)
        {
            string imagePath = context.Server.MapPath(context.Request.QueryString["image"] ?? "");
            string contentType = MimeMapping.GetMimeMapping(imagePath);
            // Only image files are sent, so the handler cannot be used to read other site files.
            if (!File.Exists(imagePath) || !contentType.StartsWith("image/"))
            {
                context.Response.StatusCode = 404;
                return;
            }
            // GDI+ (and libgdiplus under Mono) has no WebP encoder, so a WebP request gets the
            // image as it is.
            ImageCodecInfo encoder = ImageCodecInfo.GetImageEncoders()
                .FirstOrDefault(codec => codec.MimeType == "image/" + context.Request.QueryString["format"]);
            if (encoder == null)
            {
                context.Response.ContentType = contentType;
                context.Response.WriteFile(imagePath);
                return;
            }
            int quality;
            if (!int.TryParse(context.Request.QueryString["quality"], out quality))
            {
                quality = 95;
            }
            using (Image image = Image.FromFile(imagePath))
            using (MemoryStream output = new MemoryStream())
            using (EncoderParameters parameters = new EncoderParameters(1))
            {
                parameters.Param[0] = new EncoderParameter(Encoder.Quality, (long)quality);
                image.Save(output, encoder, parameters);
                context.Response.ContentType = encoder.MimeType;
                output.WriteTo(context.Response.OutputStream);
            }
        }
    }
}
