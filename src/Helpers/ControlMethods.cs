using System.Web.UI;
using System.Web.UI.WebControls;

namespace EvriRen.Modules.LanraVexRotator.Helpers
{
    public static class ControlMethods
    {
        /// <summary>
        /// True when the current postback was raised by the control with this ID: it is the event
        /// target, or, for a button, its name is among the posted fields.
        /// </summary>
        public static bool IsPostBackControl(Page page, string controlId)
        {
            if (!page.IsPostBack)
            {
                return false;
            }
            foreach (string name in page.Request.Form.AllKeys)
            {
                string value = name == "__EVENTTARGET" ? page.Request.Form[name] : name;
                if (value != null && (value == controlId || value.EndsWith("$" + controlId)))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Selects value in the list, or fallback when the list does not hold value; with neither
        /// the selection stays as it is.
        /// </summary>
        public static void SetDropDownListValue(DropDownList list, string value, string fallback)
        {
            if (list.Items.FindByValue(value) != null)
            {
                list.SelectedValue = value;
            }
            else if (list.Items.FindByValue(fallback) != null)
            {
                list.SelectedValue = fallback;
            }
        }
    }
}
