// Part of the host stand-in. .NET's RadioButtonList renders a disabled ListItem as a disabled
// radio button; Mono's ignores ListItem.Enabled. web.config maps the page's RadioButtonLists to
// this one, so a disabled choice is shown disabled as it is on DotNetNuke's own host.
using System.IO;
using System.Web.UI;
using System.Web.UI.WebControls;

public class HostRadioButtonList : RadioButtonList
{
    protected override void RenderItem(ListItemType itemType, int repeatIndex, RepeatInfo repeatInfo, HtmlTextWriter writer)
    {
        if (Items[repeatIndex].Enabled)
        {
            base.RenderItem(itemType, repeatIndex, repeatInfo, writer);
            return;
        }
        var html = new StringWriter();
        base.RenderItem(itemType, repeatIndex, repeatInfo, new HtmlTextWriter(html));
        writer.Write(html.ToString().Replace("<input ", "<input disabled=\"disabled\" "));
    }
}
