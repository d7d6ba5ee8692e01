/*
 * Static build identifiers: id, build time in DateTime ticks, revision, version and zone.
 */
using System;

public static class BuildConfig {
	public static string BUILD_ID = "1";
	public static long BUILD_TIME = new DateTime(2026, 8, 1, 0, 0, 0).Ticks;
	public static string REVISION = "e63e1120";
	public static string VERSION = "1.0.0";
	public static string ZONE = "LIVE";
}
