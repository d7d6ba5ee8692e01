// Stand-in for the in-house helpers (mulova): NGUI widget helpers.
using System;
using System.Globalization;
using UnityEngine;

public static class NGUIEx
{
	public static void SetCallback(this UIButton b, Action cb, bool add = false) {
		if (!add) {
			b.onClick.Clear();
		}
		if (cb != null) {
			b.onClick.Add(cb);
		}
	}

	public static void SetButtonActive(this UIButton b, bool active, bool tint = false) {
		b.isEnabled = active;
	}

	public static void SetText(this UILabel label, string format, params object[] args) {
		if (!label) {
			return;
		}
		label.text = format == null ? "" : args == null || args.Length == 0 ? format : string.Format(format, args);
	}

	public static void SetNumber(this UILabel label, long n) {
		label.SetText(n.ToString("N0", CultureInfo.InvariantCulture));
	}

	public static void SetPlainNumber(this UILabel label, long n) {
		label.SetText(n.ToString(CultureInfo.InvariantCulture));
	}

	public static void SetValue(this UIProgressBar bar, float val, float max) {
		bar.value = max > 0 ? val / max : 0;
	}

	public static void SetLayerOver(this UIPanel panel, UIPanel below) {
		if (below) {
			panel.depth = below.depth + 1;
		}
	}
}
