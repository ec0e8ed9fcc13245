using System.Web.UI.WebControls;

namespace EvriRen.Modules.LanraVexRotator.CustomControls
{
    /// <summary>
    /// The radio list of the rotator types (rblSelectViewType).
    /// </summary>
    public class EdsRadioButtonList : RadioButtonList
    {
    }
}
