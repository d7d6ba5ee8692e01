// Stand-in for the Unity engine (UnityEngine): the script attributes (RequireComponent is read by Player.Create).
using System;

namespace UnityEngine
{
	public sealed class RequireComponent : Attribute
	{
		public readonly Type type;

		/// <summary>
		/// Takes one type only, unlike Unity, which also accepts two or three.
		/// </summary>
		public RequireComponent(Type type) {
			this.type = type;
		}
	}

	public sealed class ContextMenu : Attribute
	{
		public readonly string menuItem;

		public ContextMenu(string menuItem) {
			this.menuItem = menuItem;
		}
	}

	public sealed class HideInInspector : Attribute
	{
	}

	public sealed class SerializeField : Attribute
	{
	}
}

namespace UnityEngine.Serialization
{
	public sealed class FormerlySerializedAs : Attribute
	{
		public readonly string oldName;

		public FormerlySerializedAs(string oldName) {
			this.oldName = oldName;
		}
	}
}
