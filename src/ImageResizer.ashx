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
    /// The path is a virtual path, or one relative to this handler's folder; without it a 1x1
    /// blank image is sent. Without format, the first image type of the Accept header is asked
    /// for: the WebP probe (WebpImageHelper.CheckWebpImage) sends only "Accept: image/webp" and
    /// reads the content type it gets back. The image is re-encoded in the asked format when the
    /// server's imaging library has an encoder for it (GDI+ and libgdiplus have none for WebP),
    /// and is otherwise sent as it is.
    /// </summary>
    public class ImageResizer : IHttpHandler
    {
        public bool IsReusable
        {
            get { return true; }
        }

        public void ProcessRequest(HttpContext context)
        {
            string format = context.Request.QueryString["format"];
            string mimeType = format != null
                ? "image/" + format
                : (context.Request.AcceptTypes ?? new string[0]).Select(type => type.Split(';')[0].Trim()).FirstOrDefault(type => type.StartsWith("image/"));
            ImageCodecInfo[] encoders = ImageCodecInfo.GetImageEncoders();
            ImageCodecInfo encoder = encoders.FirstOrDefault(codec => codec.MimeType == mimeType);
            int quality;
            if (!int.TryParse(context.Request.QueryString["quality"], out quality))
            {
                quality = 95;
            }

            string imageUrl = context.Request.QueryString["image"];
            if (imageUrl == null)
            {
                using (Bitmap blank = new Bitmap(1, 1))
                {
                    SendImage(context, blank, encoder ?? encoders.First(codec => codec.MimeType == "image/png"), quality);
                }
                return;
            }
            string imagePath = context.Server.MapPath(imageUrl);
            string contentType = MimeMapping.GetMimeMapping(imagePath);
            // Only image files are sent, so the handler cannot be used to read other site files.
            if (!File.Exists(imagePath) || !contentType.StartsWith("image/"))
            {
                context.Response.StatusCode = 404;
                return;
            }
            if (encoder == null)
            {
                context.Response.ContentType = contentType;
                context.Response.WriteFile(imagePath);
                return;
            }
            using (Image image = Image.FromFile(imagePath))
            {
                SendImage(context, image, encoder, quality);
            }
        }

        private static void SendImage(HttpContext context, Image image, ImageCodecInfo encoder, int quality)
        {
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
