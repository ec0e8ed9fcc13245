using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using EvriRen.Modules.LanraVexRotator.Administration.Components;
using EvriRen.Modules.LanraVexRotator.Library;
using StringTable = global::StringResources.StringTable;

namespace EvriRen.Modules.LanraVexRotator.Administration
{
    public partial class EditLanraVexRotator : RotatorBase
    {
        /// <summary>
        /// Builds the fixed effect list for a rotator kind as text/value pairs. Only the two kinds
        /// handled by the switch get entries; any other kind returns an empty list, never null, so
        /// callers can bind it without a check.
        /// </summary>
        private List<ListItem> GetTemplateItems(RotatorType rotatorType)
        {
            var items = new List<ListItem>();
            // Each case keeps its items in display order, and the first entry is the one a bound
            // drop-down shows by default when no value is selected.
            switch (rotatorType)
            {
                // The text and value of each entry are looked up separately, so the label can
                // differ from the value stored with the module settings; changing a value breaks
                // saved settings that refer to it.
                case RotatorType.RadialGradient:
                    items.Add(new ListItem(StringTable.tweiPmX1Ip(10584), StringTable.tweiPmX1Ip(5892)));
                    items.Add(new ListItem(StringTable.tweiPmX1Ip(10602), StringTable.tweiPmX1Ip(10638)));
                    items.Add(new ListItem(StringTable.tweiPmX1Ip(10656), StringTable.tweiPmX1Ip(10688)));
                    items.Add(new ListItem(StringTable.tweiPmX1Ip(10706), StringTable.tweiPmX1Ip(10722)));
                    items.Add(new ListItem(StringTable.tweiPmX1Ip(894), StringTable.tweiPmX1Ip(806)));
                    items.Add(new ListItem(StringTable.tweiPmX1Ip(10738), StringTable.tweiPmX1Ip(10806)));
                    items.Add(new ListItem(StringTable.tweiPmX1Ip(10828), StringTable.tweiPmX1Ip(10902)));
                    items.Add(new ListItem(StringTable.tweiPmX1Ip(10930), StringTable.tweiPmX1Ip(11000)));
                    items.Add(new ListItem(StringTable.tweiPmX1Ip(11024), StringTable.tweiPmX1Ip(11096)));
                    items.Add(new ListItem(StringTable.tweiPmX1Ip(11122), StringTable.tweiPmX1Ip(11196)));
                    items.Add(new ListItem(StringTable.tweiPmX1Ip(11218), StringTable.tweiPmX1Ip(11290)));
                    items.Add(new ListItem(StringTable.tweiPmX1Ip(11310), StringTable.tweiPmX1Ip(11382)));
                    items.Add(new ListItem(StringTable.tweiPmX1Ip(11412), StringTable.tweiPmX1Ip(11482)));
                    items.Add(new ListItem(StringTable.tweiPmX1Ip(11510), StringTable.tweiPmX1Ip(11574)));
                    items.Add(new ListItem(StringTable.tweiPmX1Ip(11598), StringTable.tweiPmX1Ip(11660)));
                    items.Add(new ListItem(StringTable.tweiPmX1Ip(11682), StringTable.tweiPmX1Ip(11740)));
                    items.Add(new ListItem(StringTable.tweiPmX1Ip(11764), StringTable.tweiPmX1Ip(11862)));
                    items.Add(new ListItem(StringTable.tweiPmX1Ip(11890), StringTable.tweiPmX1Ip(11992)));
                    items.Add(new ListItem(StringTable.tweiPmX1Ip(12026), StringTable.tweiPmX1Ip(12128)));
                    items.Add(new ListItem(StringTable.tweiPmX1Ip(12158), StringTable.tweiPmX1Ip(12260)));
                    items.Add(new ListItem(StringTable.tweiPmX1Ip(12292), StringTable.tweiPmX1Ip(12352)));
                    items.Add(new ListItem(StringTable.tweiPmX1Ip(12374), StringTable.tweiPmX1Ip(12438)));
                    items.Add(new ListItem(StringTable.tweiPmX1Ip(12462), StringTable.tweiPmX1Ip(12532)));
                    items.Add(new ListItem(StringTable.tweiPmX1Ip(12568), StringTable.tweiPmX1Ip(12656)));
                    items.Add(new ListItem(StringTable.tweiPmX1Ip(12674), StringTable.tweiPmX1Ip(12764)));
                    items.Add(new ListItem(StringTable.tweiPmX1Ip(12782), StringTable.tweiPmX1Ip(12876)));
                    items.Add(new ListItem(StringTable.tweiPmX1Ip(12894), StringTable.tweiPmX1Ip(12990)));
                    items.Add(new ListItem(StringTable.tweiPmX1Ip(13008), StringTable.tweiPmX1Ip(13108)));
                    items.Add(new ListItem(StringTable.tweiPmX1Ip(13130), StringTable.tweiPmX1Ip(13232)));
                    items.Add(new ListItem(StringTable.tweiPmX1Ip(13256), StringTable.tweiPmX1Ip(13370)));
                    items.Add(new ListItem(StringTable.tweiPmX1Ip(13390), StringTable.tweiPmX1Ip(13506)));
                    items.Add(new ListItem(StringTable.tweiPmX1Ip(13528), StringTable.tweiPmX1Ip(13618)));
                    items.Add(new ListItem(StringTable.tweiPmX1Ip(13644), StringTable.tweiPmX1Ip(13736)));
                    items.Add(new ListItem(StringTable.tweiPmX1Ip(13764), StringTable.tweiPmX1Ip(13838)));
                    items.Add(new ListItem(StringTable.tweiPmX1Ip(13874), StringTable.tweiPmX1Ip(13966)));
                    items.Add(new ListItem(StringTable.tweiPmX1Ip(13984), StringTable.tweiPmX1Ip(14078)));
                    items.Add(new ListItem(StringTable.tweiPmX1Ip(14096), StringTable.tweiPmX1Ip(14194)));
                    items.Add(new ListItem(StringTable.tweiPmX1Ip(14212), StringTable.tweiPmX1Ip(14312)));
                    items.Add(new ListItem(StringTable.tweiPmX1Ip(14330), StringTable.tweiPmX1Ip(14432)));
                    items.Add(new ListItem(StringTable.tweiPmX1Ip(14452), StringTable.tweiPmX1Ip(14560)));
                    items.Add(new ListItem(StringTable.tweiPmX1Ip(14586), StringTable.tweiPmX1Ip(14702)));
                    items.Add(new ListItem(StringTable.tweiPmX1Ip(14720), StringTable.tweiPmX1Ip(14842)));
                    items.Add(new ListItem(StringTable.tweiPmX1Ip(14866), StringTable.tweiPmX1Ip(14958)));
                    items.Add(new ListItem(StringTable.tweiPmX1Ip(14982), StringTable.tweiPmX1Ip(15080)));
                    break;
                // The effect set for this kind is independent of the one above, even where a label
                // reads the same; values are not shared between the two lists.
                case RotatorType.Flash:
                    items.Add(new ListItem(StringTable.tweiPmX1Ip(15110), StringTable.tweiPmX1Ip(15126)));
                    items.Add(new ListItem(StringTable.tweiPmX1Ip(15142), StringTable.tweiPmX1Ip(15170)));
                    items.Add(new ListItem(StringTable.tweiPmX1Ip(15194), StringTable.tweiPmX1Ip(15224)));
                    items.Add(new ListItem(StringTable.tweiPmX1Ip(15250), StringTable.tweiPmX1Ip(15280)));
                    items.Add(new ListItem(StringTable.tweiPmX1Ip(15306), StringTable.tweiPmX1Ip(15334)));
                    items.Add(new ListItem(StringTable.tweiPmX1Ip(15358), StringTable.tweiPmX1Ip(15386)));
                    items.Add(new ListItem(StringTable.tweiPmX1Ip(15410), StringTable.tweiPmX1Ip(15440)));
                    items.Add(new ListItem(StringTable.tweiPmX1Ip(15466), StringTable.tweiPmX1Ip(15498)));
                    items.Add(new ListItem(StringTable.tweiPmX1Ip(15526), StringTable.tweiPmX1Ip(15558)));
                    items.Add(new ListItem(StringTable.tweiPmX1Ip(15586), StringTable.tweiPmX1Ip(15616)));
                    items.Add(new ListItem(StringTable.tweiPmX1Ip(15642), StringTable.tweiPmX1Ip(15672)));
                    items.Add(new ListItem(StringTable.tweiPmX1Ip(15698), StringTable.tweiPmX1Ip(15734)));
                    items.Add(new ListItem(StringTable.tweiPmX1Ip(15764), StringTable.tweiPmX1Ip(15802)));
                    items.Add(new ListItem(StringTable.tweiPmX1Ip(15834), StringTable.tweiPmX1Ip(15872)));
                    items.Add(new ListItem(StringTable.tweiPmX1Ip(15904), StringTable.tweiPmX1Ip(15940)));
                    items.Add(new ListItem(StringTable.tweiPmX1Ip(15970), StringTable.tweiPmX1Ip(6126)));
                    items.Add(new ListItem(StringTable.tweiPmX1Ip(16006), StringTable.tweiPmX1Ip(16042)));
                    items.Add(new ListItem(StringTable.tweiPmX1Ip(16072), StringTable.tweiPmX1Ip(16110)));
                    items.Add(new ListItem(StringTable.tweiPmX1Ip(16142), StringTable.tweiPmX1Ip(16180)));
                    items.Add(new ListItem(StringTable.tweiPmX1Ip(16212), StringTable.tweiPmX1Ip(16248)));
                    items.Add(new ListItem(StringTable.tweiPmX1Ip(16278), StringTable.tweiPmX1Ip(16314)));
                    items.Add(new ListItem(StringTable.tweiPmX1Ip(16344), StringTable.tweiPmX1Ip(16372)));
                    items.Add(new ListItem(StringTable.tweiPmX1Ip(16396), StringTable.tweiPmX1Ip(16426)));
                    items.Add(new ListItem(StringTable.tweiPmX1Ip(16452), StringTable.tweiPmX1Ip(16480)));
                    items.Add(new ListItem(StringTable.tweiPmX1Ip(16504), StringTable.tweiPmX1Ip(16538)));
                    items.Add(new ListItem(StringTable.tweiPmX1Ip(16568), StringTable.tweiPmX1Ip(16600)));
                    items.Add(new ListItem(StringTable.tweiPmX1Ip(16628), StringTable.tweiPmX1Ip(16658)));
                    items.Add(new ListItem(StringTable.tweiPmX1Ip(16684), StringTable.tweiPmX1Ip(16716)));
                    items.Add(new ListItem(StringTable.tweiPmX1Ip(16744), StringTable.tweiPmX1Ip(16774)));
                    items.Add(new ListItem(StringTable.tweiPmX1Ip(16800), StringTable.tweiPmX1Ip(16836)));
                    items.Add(new ListItem(StringTable.tweiPmX1Ip(16868), StringTable.tweiPmX1Ip(16902)));
                    items.Add(new ListItem(StringTable.tweiPmX1Ip(16932), StringTable.tweiPmX1Ip(16968)));
                    items.Add(new ListItem(StringTable.tweiPmX1Ip(16998), StringTable.tweiPmX1Ip(17036)));
                    items.Add(new ListItem(StringTable.tweiPmX1Ip(17068), StringTable.tweiPmX1Ip(17104)));
                    items.Add(new ListItem(StringTable.tweiPmX1Ip(17134), StringTable.tweiPmX1Ip(17176)));
                    items.Add(new ListItem(StringTable.tweiPmX1Ip(17212), StringTable.tweiPmX1Ip(17252)));
                    items.Add(new ListItem(StringTable.tweiPmX1Ip(17286), StringTable.tweiPmX1Ip(17322)));
                    items.Add(new ListItem(StringTable.tweiPmX1Ip(17352), StringTable.tweiPmX1Ip(17390)));
                    items.Add(new ListItem(StringTable.tweiPmX1Ip(17422), StringTable.tweiPmX1Ip(17458)));
                    items.Add(new ListItem(StringTable.tweiPmX1Ip(17488), StringTable.tweiPmX1Ip(17530)));
                    items.Add(new ListItem(StringTable.tweiPmX1Ip(17566), StringTable.tweiPmX1Ip(17606)));
                    break;
            }
            return items;
        }
        /// <summary>
        /// Fills the template drop-down with the file names found for the given template type,
        /// replacing whatever it held before.
        /// </summary>
        private void BindTemplateFiles(string templateType)
        {
            var items = new List<ListItem>();
            System.IO.DirectoryInfo directory = null;
            // Seven fixed type names share one template folder; any other value is treated as a
            // subfolder name under the control path. Adding a new shared kind means extending this
            // chain, or its templates will be looked up in a folder of their own.
            if (templateType == StringTable.tweiPmX1Ip(356) || templateType == StringTable.tweiPmX1Ip(380) || templateType == StringTable.tweiPmX1Ip(404) || templateType == StringTable.tweiPmX1Ip(446) || templateType == StringTable.tweiPmX1Ip(476) || templateType == StringTable.tweiPmX1Ip(512) || templateType == StringTable.tweiPmX1Ip(564))
            {
                directory = new System.IO.DirectoryInfo(Server.MapPath(ControlPath + StringTable.tweiPmX1Ip(17640)));
            }
            else
            {
                // The type string is concatenated straight into the path, so its exact spelling
                // must match the folder name on disk, including any characters that MapPath treats
                // specially.
                directory = new System.IO.DirectoryInfo(Server.MapPath(ControlPath + StringTable.tweiPmX1Ip(17690) + templateType + StringTable.tweiPmX1Ip(10380)));
            }
            // A missing folder is not an error: the drop-down is still bound below, just with no
            // entries, so an unknown type yields an empty list rather than an exception.
            if (directory.Exists)
            {
                // GetFiles returns only the top-level matches for the pattern; templates placed in
                // subfolders are never listed. The order is whatever the file system returns, so
                // the drop-down order is not guaranteed to be alphabetical.
                var files = directory.GetFiles(StringTable.tweiPmX1Ip(17714));
                if (files.Length > 0)
                {
                    foreach (var file in files)
                    {
                        // The bare file name serves as both text and value, so the saved selection
                        // is relative to the folder chosen above; moving a kind between the shared
                        // and the per-type folder changes which file a stored value resolves to.
                        items.Add(new ListItem(file.Name, file.Name));
                    }
                }
            }
            // Binding always runs, even with an empty list, which clears any entries left from a
            // previously selected type.
            ddlRotatorTemplate.DataSource = items;
            // ListItems bind through their own text and value, so no field names are set.
            ddlRotatorTemplate.DataBind();
        }
    }
}
