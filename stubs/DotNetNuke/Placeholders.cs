// Stand-in for DotNetNuke: namespaces the module imports but takes no type from. Each holds one
// internal type so that its `using` directive compiles; the module never sees these types.
namespace DotNetNuke.Common.Utilities
{
    /// <summary>
    /// In DNN this namespace holds public types such as DataCache; here it holds only this empty
    /// internal class, so no DNN type from it resolves.
    /// </summary>
    internal sealed class NamespacePlaceholder
    {
    }
}

namespace DotNetNuke.Data
{
    internal sealed class NamespacePlaceholder
    {
    }
}

namespace DotNetNuke.Entities.Controllers
{
    internal sealed class NamespacePlaceholder
    {
    }
}

namespace DotNetNuke.Entities.Icons
{
    internal sealed class NamespacePlaceholder
    {
    }
}

namespace DotNetNuke.Entities.Modules.Actions
{
    internal sealed class NamespacePlaceholder
    {
    }
}

namespace DotNetNuke.Entities.Personalization
{
    internal sealed class NamespacePlaceholder
    {
    }
}

namespace DotNetNuke.Entities.Urls.Config
{
    internal sealed class NamespacePlaceholder
    {
    }
}

namespace DotNetNuke.Framework.JavaScriptLibraries
{
    internal sealed class NamespacePlaceholder
    {
    }
}

namespace DotNetNuke.Security.Roles
{
    internal sealed class NamespacePlaceholder
    {
    }
}

namespace DotNetNuke.Services.FileSystem
{
    internal sealed class NamespacePlaceholder
    {
    }
}

namespace DotNetNuke.Services.Log.EventLog
{
    internal sealed class NamespacePlaceholder
    {
    }
}

namespace DotNetNuke.UI.Modules
{
    internal sealed class NamespacePlaceholder
    {
    }
}

namespace DotNetNuke.UI.Skins.Controls
{
    internal sealed class NamespacePlaceholder
    {
    }
}

namespace DotNetNuke.UI.Utilities
{
    internal sealed class NamespacePlaceholder
    {
    }
}

namespace DotNetNuke.UI.WebControls
{
    internal sealed class NamespacePlaceholder
    {
    }
}
