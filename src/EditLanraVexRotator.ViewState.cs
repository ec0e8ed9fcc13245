/*
 * Keeps three editor values in the page's ViewState so they survive postbacks: a selected item
 * index, a navigation flag and a settings name. Each getter returns a default (0, false or empty
 * string) when its key is absent, and otherwise casts the stored object back. Each key should
 * therefore be written only by its matching setter, with the matching type.
 */
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.UI;
using DotNetNuke;
using DotNetNuke.Entities.Modules;
using DotNetNuke.Entities.Modules.Actions;
using DotNetNuke.Security;
using DotNetNuke.Services.Exceptions;
using DotNetNuke.Services.Localization;
using DotNetNuke.Framework.JavaScriptLibraries;
using EvriRen.Modules.LanraVexRotator.Library;


namespace EvriRen.Modules.LanraVexRotator.Administration
{
    public partial class EditLanraVexRotator : RotatorBase
    {
        /// <summary>
        /// Returns 0 when no index is stored yet, as on the first request; otherwise the value
        /// saved by SetSelectedItemId, so the key must match there.
        /// </summary>
        int GetSelectedItemId()
        {
            int result = 0;
            // The null check is needed because unboxing a null to int throws
            // NullReferenceException.
            if (ViewState[StringResources.LocalizedStrings.GetString(0)] != null)
            {
                result = (int)ViewState[StringResources.LocalizedStrings.GetString(0)];
            }
            return result;
        }
        void SetSelectedItemId(int value)
        {
            ViewState[StringResources.LocalizedStrings.GetString(0)] = value;
        }
        bool GetShowNavigation()
        {
            bool result = false;
            // The getter and SetShowNavigation share this literal key, so renaming it in one place
            // breaks the other.
            if (ViewState["StartStopAnimationMode"] != null)
            {
                result = (bool)ViewState["StartStopAnimationMode"];
            }
            return result;
        }
        void SetShowNavigation(bool value)
        {
            ViewState["StartStopAnimationMode"] = value;
        }
        string SettingsName
        {
            get
            {
                // Returning empty rather than null lets callers compare or concatenate without a
                // null check.
                string result = string.Empty;
                if (ViewState["SettingsName"] != null)
                {
                    result = (string)ViewState["SettingsName"];
                }
                return result;
            }
            set
            {
                // Storing null makes the getter fall back to the empty string again.
                ViewState["SettingsName"] = value;
            }
        }
    }
}
