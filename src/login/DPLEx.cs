using config.ex;
using mulova.env;

public static class DPLEx {
	public static bool CanLogIn(DPL.Status status) {
		return status == DPL.Status.Success || status == DPL.Status.InReview;
	}

	// The provider saved at the last sign-up.
	public static string GetProvider() {
		return GamePrefs.GetString(PrefId.PROVIDER, "GUEST");
	}

	public static string GetMarketStr() {
		return RuntimePlatformEx.IsIOS(core.ex.Platform.platform) ? "APPSTORE" : "GOOGLE_PLAY";
	}

	// Social data (user, friends) comes from the signed-in provider.
	public static string GetSocialType() {
		return GetProvider();
	}
}
