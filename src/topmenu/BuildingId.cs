namespace com.evlalix.info {
	// Building type ids.
	public static class BuildingId {
		public const string WALL = "WALL";
	}
}
