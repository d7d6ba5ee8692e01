public static class TestConf {
	// When false, the tutorial locks nothing.
	public static bool TUTORIAL = true;
}
