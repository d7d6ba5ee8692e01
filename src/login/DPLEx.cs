/*
 * Small login helpers: which DPL statuses permit login, the stored provider ("GUEST" when none is
 * saved), the market name chosen by platform, and the social type, which is simply the provider.
 */
using config.ex;
using mulova.env;

public static class DPLEx {
	public static bool CanLogIn(DPL.Status status) {
		return status == DPL.Status.Success || status == DPL.Status.InReview;
	}

	public static string GetProvider() {
		return GamePrefs.GetString(PrefId.PROVIDER, "GUEST");
	}

	public static string GetMarketStr() {
		return RuntimePlatformEx.IsIOS(core.ex.Platform.platform) ? "APPSTORE" : "GOOGLE_PLAY";
	}

	public static string GetSocialType() {
		return GetProvider();
	}
}
