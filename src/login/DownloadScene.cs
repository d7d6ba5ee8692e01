using System.Collections.Generic;
using com.evlalix.network;

// Tables built once the server's setting is in.
public static class DownloadScene {
	public static readonly Dictionary<string, MsgLeague> leagues = new Dictionary<string, MsgLeague>();

	public static void InitTable() {
		leagues.Clear();
		Net.Instance.GetSetting().Leagues.ForEachEx(l => leagues[l.Type_league] = l);
	}
}
