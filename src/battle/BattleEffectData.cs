/// <summary>
/// Holds an effect name and its default bone; the empty constructor leaves both null.
/// </summary>
public class BattleEffectData
{
	public string effect;
	public string defaultBone;

	public BattleEffectData() {}

	public BattleEffectData(string effect, string defaultBone) {
		this.effect = effect;
		this.defaultBone = defaultBone;
	}
}
