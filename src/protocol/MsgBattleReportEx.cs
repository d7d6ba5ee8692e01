/// <summary>
/// AmIWinner is true only when both the report and the current lord exist and the report's
/// Winner_id equals the lord's Id.
/// </summary>
public static class MsgBattleReportEx {
	public static bool AmIWinner(MsgBattleReport report) {
		MsgLord lord = com.evlalix.network.Net.Instance.GetLord();
		return report != null && lord != null && report.Winner_id == lord.Id;
	}
}
