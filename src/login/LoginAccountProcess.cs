/*
 * Thin wrapper over DPL.Core for login: initialization, a check for an existing account, and
 * sign-up that splits each result into an ok or a fail callback.
 */
using System;
using config.ex;

public class LoginAccountProcess {
	public void Initialize(Action<DPL.Result> callback) {
		DPL.Core.Initialize(callback);
	}

	public bool HasAccount() {
		// A saved provider counts as an account even when DPL is not logged in.
		return GamePrefs.GetString(PrefId.PROVIDER, string.Empty).IsNotEmpty() || DPL.Core.IsLoggedIn;
	}

	public void SignUpDP(string provider, Action<DPL.Result> ok, Action<DPL.Result> fail) {
		DPL.Core.SignUp(provider, delegate(DPL.Result r) {
			if (DPLEx.CanLogIn(r.status)) {
				ok(r);
			} else {
				fail(r);
			}
		});
	}
}
