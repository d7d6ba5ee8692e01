/*
 * Each frame, redraws a label with optional text and the time left on a TimerData as hh:mm:ss, and
 * invokes the completion callback once when the time runs out.
 */
using System;
using UnityEngine;

// calls back once when over, and stops redrawing
[RequireComponent(typeof(Animation))]
public class TimerBar : MonoBehaviour {
	public bool background = true;
	public UILabel label;
	TimerData data;
	string text;
	Action complete;
	bool fired;

	public void Init(TimerData data, string text = null) {
		this.data = data;
		this.text = text;
		complete = null;
		fired = false;
		Show();
	}

	public void SetCompleteCallback(Action callback) {
		complete = callback;
		// Clearing fired re-arms the bar. If the time is already over, the next Update redraws the
		// label and calls this callback at once.
		fired = false;
	}

	public TimerData GetData() {
		return data;
	}

	void Update() {
		// once over, the label is left to its owner
		if (data == null || fired) {
			return;
		}
		Show();
		if (!fired && data.IsOver()) {
			fired = true;
			Action cb = complete;
			complete = null;
			cb.Call();
		}
	}

	void Show() {
		if (data == null || label == null) {
			return;
		}
		string time = Format(data.GetTimeLeftTick());
		label.text = text.IsEmpty() ? time : text + " " + time;
	}

	// 3725 seconds -> "01:02:05"
	static string Format(long sec) {
		// Hours are not wrapped at 24: 90000 seconds gives "25:00:00".
		return string.Format("{0:00}:{1:00}:{2:00}", sec / TIME.SEC_PER_HOUR, sec % TIME.SEC_PER_HOUR / TIME.SEC_PER_MIN, sec % TIME.SEC_PER_MIN);
	}
}
