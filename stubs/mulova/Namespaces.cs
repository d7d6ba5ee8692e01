// Stand-in for the in-house framework: the namespaces mulova.ex and mulova.net, which the game only imports.
namespace mulova.ex
{
	internal static class NamespaceMarker { }
}

namespace mulova.net
{
	internal static class NamespaceMarker { }
}
