// Stand-in for Google.Apis.Drive.v3 and AForge (Controls, Video.DirectShow), not served: namespaces that only `using` lines name, so they must exist.
// A namespace exists in C# only when it holds a type: one internal placeholder type each, used by nothing.

namespace Google.Apis.Drive.v3
{
    // Placeholder: AuthenticationHelper.cs:2 and SnippingTool.Toolbar.cs:25 only name this namespace.
    internal static class NamespacePlaceholder { }
}

namespace AForge.Controls
{
    // Placeholder: SnippingTool.Toolbar.cs:9 only names this namespace.
    internal static class NamespacePlaceholder { }
}

namespace AForge.Video.DirectShow
{
    // Placeholder: SnippingTool.Toolbar.cs:10 only names this namespace.
    internal static class NamespacePlaceholder { }
}
