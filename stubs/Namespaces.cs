// Stand-ins: namespaces of outside libraries that the plug-in only names in `using` lines.
// An empty namespace does not reach another assembly, so each holds one internal marker type.
namespace Z.ExtensionMethods { internal static class Marker { } }
namespace Serenity.Services { internal static class Marker { } }
namespace Sunny.UI.Win32 { internal static class Marker { } }
namespace Microsoft.Web.WebView2.Core.DevToolsProtocolExtension { internal static class Marker { } }
