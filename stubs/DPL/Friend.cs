// Stand-in for the platform SDK (DPL): a platform user or friend, as LitJson reads it.
namespace DPL {
	public class Friend {
		public string id;
		public string picture;
		public string name;
	}
}
