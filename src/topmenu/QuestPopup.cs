using System;
using com.evlalix.network;

public class QuestPopup : PlainPopup {
	public const string REGULAR_TAB = "regular_tab";
	private MsgQuestListResponse res;

	public static void Open() {
		Open(REGULAR_TAB);
	}

	public static void Open(string tab) {
		PopupManager.Open<QuestPopup>(tab);
	}

	public override TopMenu.UI_MODE GetUiMode() {
		return TopMenu.UI_MODE.TAB_POPUP;
	}

	protected override TopMenuInfo Info() {
		return new TopMenuInfo(Message.Get("Quest"), Message.Get((string)seed), "tooltip_quest", "quest");
	}

	protected override void GetContents(object seed, Action callback) {
		Net.Instance.GetQuests(delegate(MsgQuestListResponse res) {
			this.res = res;
			base.GetContents(seed, callback);
		});
	}

	protected override string Show(object seed) {
		string str = string.Empty;
		foreach (MsgQuest q in res.GetQuests(QuestType.General)) {
			str += (q.Is_completed ? "[v] " : "[ ] ") + q.Quest_detail + "\n";
		}
		return str.TrimEnd('\n');
	}
}
