/*
 * Holds the building id string constant for the wall.
 */
namespace com.evlalix.info {
	public static class BuildingId {
		public const string WALL = "WALL";
	}
}
