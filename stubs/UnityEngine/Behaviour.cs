// Stand-in for the Unity engine (UnityEngine): a component that can be enabled and disabled.
namespace UnityEngine
{
	public class Behaviour : Component
	{
		bool on = true;
		internal bool awoken, started, live;

		public bool enabled {
			get { return on; }
			set {
				if (on != value) {
					on = value;
					Player.Sync(this);
				}
			}
		}

		public bool isActiveAndEnabled { get { return on && !destroyed && gameObject.activeInHierarchy; } }
	}
}
