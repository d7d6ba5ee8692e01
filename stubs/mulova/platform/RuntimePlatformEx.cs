// Stand-in for the in-house framework (mulova.env): runtime platform checks.
using UnityEngine;

namespace mulova.env
{
	public static class RuntimePlatformEx
	{
		public static bool IsIOS(this RuntimePlatform p) {
			return p == RuntimePlatform.IPhonePlayer;
		}
	}
}
