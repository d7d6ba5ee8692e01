/*
 * Network error popup: it clears NetSyncBlocker, then shows "[code] msg" with " (msgCode)"
 * appended when a message code is given, e.g. "[3] Timeout (E1)".
 */
using System;

// OK runs the retry
public class ErrorMessagePopup : TextPopup {
	public static void OpenNetErrorPopup(int code, string msg, string msgCode, Action retry) {
		NetSyncBlocker.Clear();
		string text = string.Format("[{0}] {1}", code, msg);
		if (msgCode.IsNotEmpty()) {
			text += " (" + msgCode + ")";
		}
		Show<ErrorMessagePopup>("Error", text, "OK", p => {
			if (p.IsOk()) {
				retry.Call();
			}
		});
	}
}
