// Stand-in for the Unity engine (UnityEngine): the script attributes (RequireComponent is read by Player.Create).
using System;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
	public sealed class RequireComponent : Attribute
	{
		public readonly Type[] types;

		public RequireComponent(Type type, Type type2 = null, Type type3 = null) {
			types = new[] { type, type2, type3 };
		}
	}

	[AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
	public sealed class ContextMenu : Attribute
	{
		public readonly string menuItem;

		public ContextMenu(string menuItem) {
			this.menuItem = menuItem;
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class HideInInspector : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute
	{
	}
}

namespace UnityEngine.Serialization
{
	[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
	public sealed class FormerlySerializedAs : Attribute
	{
		public readonly string oldName;

		public FormerlySerializedAs(string oldName) {
			this.oldName = oldName;
		}
	}
}
