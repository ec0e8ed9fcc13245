using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;

namespace EvriRen.Modules.LanraVexRotator.Tests
{
    /// <summary>
    /// A browser in the small: GETs the settings page and posts its form back the way ASP.NET's
    /// __doPostBack does, with every field the browser would send (hidden state, text boxes, checked
    /// boxes and radios, selected options).
    /// </summary>
    public class PageClient
    {
        private readonly HttpClient http = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false, CookieContainer = new CookieContainer() });
        public string Url { get; private set; }
        public string Html { get; private set; }
        public HttpStatusCode Status { get; private set; }
        public string Location { get; private set; }
        public Dictionary<string, string> Fields { get; private set; }

        public PageClient Open(string url)
        {
            Url = url;
            Take(http.GetAsync(url).Result);
            return this;
        }

        /// <summary>Posts the form back, as a change of the control named by <paramref name="target"/>, or
        /// as a click of the submit button named by <paramref name="button"/>.</summary>
        public PageClient PostBack(string target = "", string button = null, IDictionary<string, string> set = null)
        {
            var form = new Dictionary<string, string>(Fields);
            form["__EVENTTARGET"] = target;
            form["__EVENTARGUMENT"] = "";
            if (button != null)
            {
                form[button] = "x";
            }
            if (set != null)
            {
                foreach (var kv in set)
                {
                    if (kv.Value == null) form.Remove(kv.Key); else form[kv.Key] = kv.Value;
                }
            }
            var action = Regex.Match(Html, "<form[^>]*action=\"([^\"]*)\"").Groups[1].Value;
            var postUrl = new Uri(new Uri(Url), WebUtility.HtmlDecode(action)).ToString();
            Take(http.PostAsync(postUrl, new FormUrlEncodedContent(form)).Result);
            return this;
        }

        /// <summary>The form name (a link button's postback target) of the control whose ID ends with <paramref name="id"/>.</summary>
        public string Name(string id)
        {
            var m = Regex.Match(Html, "(?:name=\"|__doPostBack\\(&#39;)([^\"&]*\\$" + Regex.Escape(id) + ")(?:\"|&#39;)");
            if (!m.Success) throw new ArgumentException("no field " + id);
            return m.Groups[1].Value;
        }

        /// <summary>Chooses <paramref name="value"/> in the auto-postback control <paramref name="id"/>.</summary>
        public PageClient Choose(string id, string value)
        {
            return PostBack(Name(id), null, new Dictionary<string, string> { { Name(id), value } });
        }

        /// <summary>Clicks the link button <paramref name="link"/> with the blank text boxes filled with 7, as a user must.</summary>
        public PageClient Save(IDictionary<string, string> set = null, string link = "lbSaveSettings")
        {
            var form = new Dictionary<string, string>();
            foreach (Match m in Regex.Matches(Html, "<input([^>]*type=\"text\"[^>]*)>"))
            {
                var name = Attr(m.Groups[1].Value, "name");
                if (name != null && Fields.ContainsKey(name) && Fields[name] == "") form[name] = "7";
            }
            foreach (var kv in set ?? form.Take(0))
            {
                form[kv.Key] = kv.Value;
            }
            return PostBack(Name(link), null, form);
        }

        /// <summary>The text of the element whose ID ends with <paramref name="id"/>.</summary>
        public string Text(string id)
        {
            return WebUtility.HtmlDecode(Regex.Match(Html, "id=\"[^\"]*_" + Regex.Escape(id) + "\"[^>]*>([^<]*)<").Groups[1].Value);
        }

        public string Value(string id)
        {
            string v;
            return Fields.TryGetValue(Name(id), out v) ? v : null;
        }

        /// <summary>The option values of the select list whose ID ends with <paramref name="id"/>.</summary>
        public List<string> Options(string id)
        {
            var list = new List<string>();
            var select = Regex.Match(Html, "<select[^>]*name=\"[^\"]*\\$" + Regex.Escape(id) + "\"[^>]*>(.*?)</select>", RegexOptions.Singleline);
            foreach (Match o in Regex.Matches(select.Groups[1].Value, "<option[^>]*value=\"([^\"]*)\""))
            {
                list.Add(WebUtility.HtmlDecode(o.Groups[1].Value));
            }
            return list;
        }

        public bool Shows(string id)
        {
            return Regex.IsMatch(Html, "id=\"[^\"]*_" + Regex.Escape(id) + "\"");
        }

        private void Take(HttpResponseMessage response)
        {
            Status = response.StatusCode;
            Location = response.Headers.Location == null ? null : response.Headers.Location.ToString();
            Html = response.Content.ReadAsStringAsync().Result;
            Fields = new Dictionary<string, string>();
            foreach (Match m in Regex.Matches(Html, "<input([^>]*)>"))
            {
                var a = m.Groups[1].Value;
                var name = Attr(a, "name");
                var type = (Attr(a, "type") ?? "text").ToLowerInvariant();
                if (name == null || a.Contains("disabled=") || type == "submit" || type == "image" || type == "button") continue;
                if ((type == "checkbox" || type == "radio") && !a.Contains("checked=")) continue;
                Fields[name] = Attr(a, "value") ?? (type == "checkbox" ? "on" : "");
            }
            foreach (Match m in Regex.Matches(Html, "<select([^>]*)>(.*?)</select>", RegexOptions.Singleline))
            {
                var name = Attr(m.Groups[1].Value, "name");
                if (name == null || m.Groups[1].Value.Contains("disabled=")) continue;
                var options = Regex.Matches(m.Groups[2].Value, "<option([^>]*)>");
                string chosen = null;
                foreach (Match o in options)
                {
                    if (chosen == null || o.Groups[1].Value.Contains("selected=")) chosen = Attr(o.Groups[1].Value, "value");
                    if (o.Groups[1].Value.Contains("selected=")) break;
                }
                if (chosen != null) Fields[name] = chosen;
            }
            foreach (Match m in Regex.Matches(Html, "<textarea([^>]*)>(.*?)</textarea>", RegexOptions.Singleline))
            {
                var name = Attr(m.Groups[1].Value, "name");
                if (name != null) Fields[name] = WebUtility.HtmlDecode(m.Groups[2].Value.TrimStart('\r', '\n'));
            }
        }

        private static string Attr(string attributes, string name)
        {
            var m = Regex.Match(attributes, "\\b" + name + "=\"([^\"]*)\"");
            return m.Success ? WebUtility.HtmlDecode(m.Groups[1].Value) : null;
        }
    }
}
