<%@ Page Language="C#" %>
<%@ Import Namespace="System.Configuration" %>
<%@ Import Namespace="DotNetNuke.Entities.Modules" %>
<%@ Import Namespace="DotNetNuke.Entities.Portals" %>
<%@ Import Namespace="DotNetNuke.Entities.Users" %>
<script runat="server">
    // Stands in for DotNetNuke's module page: it loads the module's Edit control into the form and
    // gives it the module context DNN would give it (portal 0, tab "tabid", module "mid" or
    // "moduleid", the signed-in user). The user is an administrator unless the query
    // (user=plain) or the appSetting "User" names a plain user.
    protected void Page_Init(object sender, EventArgs e)
    {
        Context.Items["PortalSettings"] = new PortalSettings(0);
        PortalModuleBase module = (PortalModuleBase)LoadControl("~/DesktopModules/LanraVexRotator/EditLanraVexRotator.ascx");
        module.ID = "EditLanraVexRotator";
        module.TabId = int.Parse(Request.QueryString["tabid"] ?? "1");
        module.ModuleId = int.Parse(Request.QueryString["mid"] ?? Request.QueryString["moduleid"] ?? "1");
        UserInfo user = new UserInfo();
        if ((Request.QueryString["user"] ?? ConfigurationManager.AppSettings["User"]) == "plain")
        {
            user.UserID = 2;
            user.Username = "user";
            user.Roles = new string[] { "Registered Users" };
        }
        else
        {
            user.UserID = 1;
            user.Username = "admin";
            user.Roles = new string[] { "Administrators", "Registered Users" };
        }
        module.UserInfo = user;
        ContentPane.Controls.Add(module);
    }
</script>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Module settings</title>
</head>
<body>
    <form id="Form" runat="server">
        <asp:ScriptManager ID="ScriptManager" runat="server" />
        <asp:PlaceHolder ID="ContentPane" runat="server" />
    </form>
</body>
</html>
