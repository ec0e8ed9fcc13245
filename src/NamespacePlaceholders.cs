// Namespaces the settings page imports but takes no type from; declaring them lets the using
// directives compile.
namespace EvriRen.Modules.LanraVexRotator.Presets
{
}

namespace EvriRen.Modules.LanraVexRotator.General
{
}

namespace EvriRen.Modules.LanraVexRotator.Dynamic
{
}

namespace EvriRen.Modules.LanraVexRotator.NewsModule.Occurrence
{
}

namespace EvriRen.Rotators.FileSystem
{
}

namespace EvriRen.Modules.LanraVexList.LibraryLanraVexListSettingDataContext
{
}
