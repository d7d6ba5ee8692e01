using System;
using System.Collections;
using System.Text;
using LitJson;

// A popup this slice only opens: shows what it is handed (Show(seed)) in one label.
public abstract class PlainPopup : PopupBase {
	public UILabel text;
	protected object seed;

	protected virtual TopMenuInfo Info() {
		return null;
	}

	protected virtual string Show(object seed) {
		return Dump(seed);
	}

	// strings as they are, lists one item a line, other objects as JSON
	public static string Dump(object o) {
		if (o == null) {
			return string.Empty;
		}
		if (o is string || o.GetType().IsPrimitive || o is Enum) {
			return o.ToString();
		}
		if (o is IEnumerable list) {
			StringBuilder str = new StringBuilder();
			foreach (object item in list) {
				str.Append(str.Length > 0 ? "\n" : "").Append(Dump(item));
			}
			return str.ToString();
		}
		return JsonMapper.ToJson(o);
	}

	protected override void GetContents(object seed, Action callback) {
		this.seed = seed;
		top_info = Info();
		callback();
	}

	protected override void SetContents() {
		text.text = Show(seed);
	}
}
