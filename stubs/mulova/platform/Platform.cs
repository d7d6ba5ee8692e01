// Stand-in for the in-house framework (core.ex): the platform this run pretends to be (settable).
using UnityEngine;

namespace core.ex
{
	public static class Platform
	{
		public static RuntimePlatform platform = Application.platform;
		public static bool isEditor = Application.isEditor;
		public static bool isReleaseBuild;
	}
}
