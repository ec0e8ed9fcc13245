// Stand-in for DotNetNuke: the dnn:label control, a label whose text and help may come from the
// enclosing module's resource file.
using System.Web.UI;
using System.Web.UI.WebControls;
using DotNetNuke.Entities.Modules;
using DotNetNuke.Services.Localization;

namespace DotNetNuke.UI.UserControls
{
    public class LabelControl : WebControl
    {
        public string Text { get; set; }

        public string ResourceKey { get; set; }

        public string HelpText { get; set; }

        /// <summary>ID of the control the label is for.</summary>
        public string ControlName { get; set; }

        public string Suffix { get; set; }

        /// <summary>
        /// Renders &lt;label for="..." title="help"&gt;text suffix&lt;/label&gt;. An empty Text or
        /// HelpText is looked up by ResourceKey (help: ResourceKey without ".Text", + ".Help") in the
        /// enclosing module's LocalResourceFile.
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {
            string text = Text;
            string helpText = HelpText;
            PortalModuleBase module = FindModule();
            if (module != null && !string.IsNullOrEmpty(ResourceKey))
            {
                if (string.IsNullOrEmpty(text))
                {
                    text = Localization.GetString(ResourceKey, module.LocalResourceFile);
                }
                if (string.IsNullOrEmpty(helpText))
                {
                    helpText = Localization.GetString(ResourceKey.Replace(".Text", "") + ".Help", module.LocalResourceFile);
                }
            }
            Control target = string.IsNullOrEmpty(ControlName) ? null : NamingContainer.FindControl(ControlName);
            if (target != null)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.For, target.ClientID);
            }
            if (!string.IsNullOrEmpty(CssClass))
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Class, CssClass);
            }
            if (!string.IsNullOrEmpty(helpText))
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Title, helpText);
            }
            writer.RenderBeginTag(HtmlTextWriterTag.Label);
            writer.Write(text + Suffix);
            writer.RenderEndTag();
        }

        private PortalModuleBase FindModule()
        {
            Control parent = Parent;
            while (parent != null && !(parent is PortalModuleBase))
            {
                parent = parent.Parent;
            }
            return (PortalModuleBase)parent;
        }
    }
}
