/*
 * Gives one shared IPlatformBridge, creating a DPLBridge the first time Inst is read. It also
 * holds the in-review flag that LoginScene sets.
 */
using mulova.util;
using mulova.platform;
using mulova.log;

public static class PlatformBridge
{
	public static Loggerx log = LogManager.GetLogger(typeof(PlatformBridge));

	private static IPlatformBridge bridge; 
	public static IPlatformBridge Inst { 
		get{ 
			if(bridge == null) {
				bridge = new DPLBridge();
			} 
			return bridge;
		}
	}
	/// <summary>
	/// Set by LoginScene from the platform status on each initialization result.
	/// </summary>
	public static bool inReview;
}
