/// <summary>
/// Describes one battle report: colosseum or portal, its battle id and the battle info answer.
/// </summary>
public enum BattleType { Colosseum, Portal }

public class BattleReportData {
	public BattleType type;
	public string battleId;
	public MsgLandBattleinfoResponse battleInfoRes;

	public BattleReportData(BattleType type) {
		this.type = type;
	}
}
