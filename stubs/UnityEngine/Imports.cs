// Stand-in for the Unity engine: the runtime namespaces of its older script languages, which some
// files in src/ import and none uses.
namespace Boo.Lang.Runtime
{
	internal static class Namespace { }
}

namespace UnityScript.Lang
{
	internal static class Namespace { }
}
