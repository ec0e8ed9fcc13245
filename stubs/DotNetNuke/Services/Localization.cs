// Stand-in for DotNetNuke: localized text from a control's .resx file, and the portal's locales.
using System.Collections.Generic;
using System.Configuration;
using System.Web;
using System.Xml;

namespace DotNetNuke.Services.Localization
{
    public class Localization
    {
        private static readonly Dictionary<string, Dictionary<string, string>> resourceFiles = new Dictionary<string, Dictionary<string, string>>();

        /// <summary>
        /// The value of key in resourceFile + ".resx" (a virtual path); a key without a dot is read
        /// as key + ".Text". A missing key or file gives null.
        /// </summary>
        public static string GetString(string key, string resourceFile)
        {
            if (!key.Contains("."))
            {
                key += ".Text";
            }
            string value;
            GetResources(resourceFile).TryGetValue(key, out value);
            return value;
        }

        private static Dictionary<string, string> GetResources(string resourceFile)
        {
            lock (resourceFiles)
            {
                Dictionary<string, string> resources;
                if (!resourceFiles.TryGetValue(resourceFile, out resources))
                {
                    resources = new Dictionary<string, string>();
                    string path = HttpContext.Current.Server.MapPath(resourceFile + ".resx");
                    if (System.IO.File.Exists(path))
                    {
                        XmlDocument document = new XmlDocument();
                        document.Load(path);
                        foreach (XmlElement data in document.SelectNodes("/root/data"))
                        {
                            XmlNode valueNode = data.SelectSingleNode("value");
                            resources[data.GetAttribute("name")] = valueNode == null ? "" : valueNode.InnerText;
                        }
                    }
                    resourceFiles[resourceFile] = resources;
                }
                return resources;
            }
        }
    }

    public class LocaleController
    {
        /// <summary>The portal's locales: appSetting "Locales" (comma-separated codes), else "en-US".</summary>
        public Dictionary<string, Locale> GetLocales(int portalID)
        {
            Dictionary<string, Locale> locales = new Dictionary<string, Locale>();
            foreach (string code in (ConfigurationManager.AppSettings["Locales"] ?? "en-US").Split(','))
            {
                Locale locale = new Locale();
                locale.Code = code.Trim();
                locales[locale.Code] = locale;
            }
            return locales;
        }
    }

    public class Locale
    {
        public string Code { get; set; }
    }
}
