/*
 * Fills the template choices on the rotator edit page with items that the ASP.NET dropdown can
 * show. GetTemplateItems returns a fixed list of text/value pairs for the RadialGradient and Flash
 * rotator types, all read from StringTable by index. BindTemplateFiles looks for files in a folder
 * under ControlPath on disk and binds their names to the ddlRotatorTemplate dropdown. The two
 * methods do not call each other here. What they share is the page's StringTable lookups, and both
 * produce List<ListItem> collections for dropdowns.
 */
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
        /// Builds the template list for one rotator type. Each entry is built as ListItem(text,
        /// value), so the first StringTable lookup is what the user sees and the second is the
        /// value the dropdown posts back. Entries appear in the order they are added. Any
        /// RotatorType without a case below falls through the switch, because there is no default
        /// branch, and the method returns an empty list.
        /// </summary>
        private List<ListItem> GetTemplateItems(RotatorType rotatorType)
        {
            // A new list is made on every call, so a caller can add or remove entries without
            // changing what later calls return.
            var items = new List<ListItem>();
            switch (rotatorType)
            {
                // There are 44 entries for this type. Each string pair is fetched again from
                // StringTable on every call; nothing is cached here.
                case RotatorType.RadialGradient:
                    items.Add(new ListItem(StringTable.GetString(10584), StringTable.GetString(5892)));
                    items.Add(new ListItem(StringTable.GetString(10602), StringTable.GetString(10638)));
                    items.Add(new ListItem(StringTable.GetString(10656), StringTable.GetString(10688)));
                    items.Add(new ListItem(StringTable.GetString(10706), StringTable.GetString(10722)));
                    items.Add(new ListItem(StringTable.GetString(894), StringTable.GetString(806)));
                    items.Add(new ListItem(StringTable.GetString(10738), StringTable.GetString(10806)));
                    items.Add(new ListItem(StringTable.GetString(10828), StringTable.GetString(10902)));
                    items.Add(new ListItem(StringTable.GetString(10930), StringTable.GetString(11000)));
                    items.Add(new ListItem(StringTable.GetString(11024), StringTable.GetString(11096)));
                    items.Add(new ListItem(StringTable.GetString(11122), StringTable.GetString(11196)));
                    items.Add(new ListItem(StringTable.GetString(11218), StringTable.GetString(11290)));
                    items.Add(new ListItem(StringTable.GetString(11310), StringTable.GetString(11382)));
                    items.Add(new ListItem(StringTable.GetString(11412), StringTable.GetString(11482)));
                    items.Add(new ListItem(StringTable.GetString(11510), StringTable.GetString(11574)));
                    items.Add(new ListItem(StringTable.GetString(11598), StringTable.GetString(11660)));
                    items.Add(new ListItem(StringTable.GetString(11682), StringTable.GetString(11740)));
                    items.Add(new ListItem(StringTable.GetString(11764), StringTable.GetString(11862)));
                    items.Add(new ListItem(StringTable.GetString(11890), StringTable.GetString(11992)));
                    items.Add(new ListItem(StringTable.GetString(12026), StringTable.GetString(12128)));
                    items.Add(new ListItem(StringTable.GetString(12158), StringTable.GetString(12260)));
                    items.Add(new ListItem(StringTable.GetString(12292), StringTable.GetString(12352)));
                    items.Add(new ListItem(StringTable.GetString(12374), StringTable.GetString(12438)));
                    items.Add(new ListItem(StringTable.GetString(12462), StringTable.GetString(12532)));
                    items.Add(new ListItem(StringTable.GetString(12568), StringTable.GetString(12656)));
                    items.Add(new ListItem(StringTable.GetString(12674), StringTable.GetString(12764)));
                    items.Add(new ListItem(StringTable.GetString(12782), StringTable.GetString(12876)));
                    items.Add(new ListItem(StringTable.GetString(12894), StringTable.GetString(12990)));
                    items.Add(new ListItem(StringTable.GetString(13008), StringTable.GetString(13108)));
                    items.Add(new ListItem(StringTable.GetString(13130), StringTable.GetString(13232)));
                    items.Add(new ListItem(StringTable.GetString(13256), StringTable.GetString(13370)));
                    items.Add(new ListItem(StringTable.GetString(13390), StringTable.GetString(13506)));
                    items.Add(new ListItem(StringTable.GetString(13528), StringTable.GetString(13618)));
                    items.Add(new ListItem(StringTable.GetString(13644), StringTable.GetString(13736)));
                    items.Add(new ListItem(StringTable.GetString(13764), StringTable.GetString(13838)));
                    items.Add(new ListItem(StringTable.GetString(13874), StringTable.GetString(13966)));
                    items.Add(new ListItem(StringTable.GetString(13984), StringTable.GetString(14078)));
                    items.Add(new ListItem(StringTable.GetString(14096), StringTable.GetString(14194)));
                    items.Add(new ListItem(StringTable.GetString(14212), StringTable.GetString(14312)));
                    items.Add(new ListItem(StringTable.GetString(14330), StringTable.GetString(14432)));
                    items.Add(new ListItem(StringTable.GetString(14452), StringTable.GetString(14560)));
                    items.Add(new ListItem(StringTable.GetString(14586), StringTable.GetString(14702)));
                    items.Add(new ListItem(StringTable.GetString(14720), StringTable.GetString(14842)));
                    items.Add(new ListItem(StringTable.GetString(14866), StringTable.GetString(14958)));
                    items.Add(new ListItem(StringTable.GetString(14982), StringTable.GetString(15080)));
                    break;
                // There are 41 entries for this type. As in the case above, the first index of
                // each pair is the display text and the second is the value.
                case RotatorType.Flash:
                    items.Add(new ListItem(StringTable.GetString(15110), StringTable.GetString(15126)));
                    items.Add(new ListItem(StringTable.GetString(15142), StringTable.GetString(15170)));
                    items.Add(new ListItem(StringTable.GetString(15194), StringTable.GetString(15224)));
                    items.Add(new ListItem(StringTable.GetString(15250), StringTable.GetString(15280)));
                    items.Add(new ListItem(StringTable.GetString(15306), StringTable.GetString(15334)));
                    items.Add(new ListItem(StringTable.GetString(15358), StringTable.GetString(15386)));
                    items.Add(new ListItem(StringTable.GetString(15410), StringTable.GetString(15440)));
                    items.Add(new ListItem(StringTable.GetString(15466), StringTable.GetString(15498)));
                    items.Add(new ListItem(StringTable.GetString(15526), StringTable.GetString(15558)));
                    items.Add(new ListItem(StringTable.GetString(15586), StringTable.GetString(15616)));
                    items.Add(new ListItem(StringTable.GetString(15642), StringTable.GetString(15672)));
                    items.Add(new ListItem(StringTable.GetString(15698), StringTable.GetString(15734)));
                    items.Add(new ListItem(StringTable.GetString(15764), StringTable.GetString(15802)));
                    items.Add(new ListItem(StringTable.GetString(15834), StringTable.GetString(15872)));
                    items.Add(new ListItem(StringTable.GetString(15904), StringTable.GetString(15940)));
                    items.Add(new ListItem(StringTable.GetString(15970), StringTable.GetString(6126)));
                    items.Add(new ListItem(StringTable.GetString(16006), StringTable.GetString(16042)));
                    items.Add(new ListItem(StringTable.GetString(16072), StringTable.GetString(16110)));
                    items.Add(new ListItem(StringTable.GetString(16142), StringTable.GetString(16180)));
                    items.Add(new ListItem(StringTable.GetString(16212), StringTable.GetString(16248)));
                    items.Add(new ListItem(StringTable.GetString(16278), StringTable.GetString(16314)));
                    items.Add(new ListItem(StringTable.GetString(16344), StringTable.GetString(16372)));
                    items.Add(new ListItem(StringTable.GetString(16396), StringTable.GetString(16426)));
                    items.Add(new ListItem(StringTable.GetString(16452), StringTable.GetString(16480)));
                    items.Add(new ListItem(StringTable.GetString(16504), StringTable.GetString(16538)));
                    items.Add(new ListItem(StringTable.GetString(16568), StringTable.GetString(16600)));
                    items.Add(new ListItem(StringTable.GetString(16628), StringTable.GetString(16658)));
                    items.Add(new ListItem(StringTable.GetString(16684), StringTable.GetString(16716)));
                    items.Add(new ListItem(StringTable.GetString(16744), StringTable.GetString(16774)));
                    items.Add(new ListItem(StringTable.GetString(16800), StringTable.GetString(16836)));
                    items.Add(new ListItem(StringTable.GetString(16868), StringTable.GetString(16902)));
                    items.Add(new ListItem(StringTable.GetString(16932), StringTable.GetString(16968)));
                    items.Add(new ListItem(StringTable.GetString(16998), StringTable.GetString(17036)));
                    items.Add(new ListItem(StringTable.GetString(17068), StringTable.GetString(17104)));
                    items.Add(new ListItem(StringTable.GetString(17134), StringTable.GetString(17176)));
                    items.Add(new ListItem(StringTable.GetString(17212), StringTable.GetString(17252)));
                    items.Add(new ListItem(StringTable.GetString(17286), StringTable.GetString(17322)));
                    items.Add(new ListItem(StringTable.GetString(17352), StringTable.GetString(17390)));
                    items.Add(new ListItem(StringTable.GetString(17422), StringTable.GetString(17458)));
                    items.Add(new ListItem(StringTable.GetString(17488), StringTable.GetString(17530)));
                    items.Add(new ListItem(StringTable.GetString(17566), StringTable.GetString(17606)));
                    // Each case breaks straight to the return, so the two lists never mix.
                    break;
            }
            // The list is empty, not null, for unmatched types. A caller that binds it gets an
            // empty dropdown, not an exception.
            return items;
        }
        /// <summary>
        /// Rebuilds the ddlRotatorTemplate dropdown from the files found on disk for templateType.
        /// Calling DataBind replaces any items already in the dropdown unless AppendDataBoundItems
        /// is set on the control. So if the folder is missing or holds no matching files, the
        /// dropdown ends up empty, not left as it was.
        /// </summary>
        private void BindTemplateFiles(string templateType)
        {
            var items = new List<ListItem>();
            // Each branch below assigns this variable, so it is never still null when Exists is
            // read.
            System.IO.DirectoryInfo directory = null;
            // The seven comparisons use C# string ==, which is ordinal and case-sensitive. A
            // templateType that differs only in case from one of these seven goes to the else
            // branch. A null templateType matches none of them and also goes to the else branch.
            if (templateType == StringTable.GetString(356) || templateType == StringTable.GetString(380) || templateType == StringTable.GetString(404) || templateType == StringTable.GetString(446) || templateType == StringTable.GetString(476) || templateType == StringTable.GetString(512) || templateType == StringTable.GetString(564))
            {
                // All seven matched types share one folder under ControlPath. Server.MapPath turns
                // that virtual path into a physical path before DirectoryInfo reads it.
                directory = new System.IO.DirectoryInfo(Server.MapPath(ControlPath + StringTable.GetString(17640)));
            }
            else
            {
                // templateType is placed between two fixed StringTable pieces, so different
                // template types resolve to different paths. If templateType is null, the
                // concatenation treats it as an empty string and the path is just the two pieces
                // joined under ControlPath.
                directory = new System.IO.DirectoryInfo(Server.MapPath(ControlPath + StringTable.GetString(17690) + templateType + StringTable.GetString(10380)));
            }
            // A folder that does not exist is not an error here. items stays empty and the
            // dropdown is bound to an empty list.
            if (directory.Exists)
            {
                // GetFiles with a search pattern looks only in the top folder, not in subfolders.
                // The file system does not guarantee the order of the results, so the dropdown
                // order may differ between servers.
                var files = directory.GetFiles(StringTable.GetString(17714));
                if (files.Length > 0)
                {
                    foreach (var file in files)
                    {
                        // Only the bare file name, without its folder, is used for both text and
                        // value. Code that reads the selected value must combine it with the same
                        // folder path again to reach the file.
                        items.Add(new ListItem(file.Name, file.Name));
                    }
                }
            }
            // The List<ListItem> is used as the data source directly, so each item keeps the Text
            // and Value set above.
            ddlRotatorTemplate.DataSource = items;
            // ListItems bind through their own text and value, so no field names are set.
            ddlRotatorTemplate.DataBind();
        }
    }
}
