/// <summary>
/// Constant keys for saved preferences: login and server choice, newbie and tutorial flags, sound
/// settings and colosseum records, plus five slot keys indexed 0 to 4.
/// </summary>
public static class PrefId {
	public const string AUTO_LOGIN = "auto_login";
	public const string PROVIDER = "provider";
	public const string SERVER_NAME = "server_name";
	public const string SERVER_NO = "server_no";
	public const string IS_NEWBIE = "is_newbie";
	public const string SETTING_BGM = "setting_bgm";
	public const string SETTING_SFX = "setting_sfx";
	public const string ENTER_COLOSSEUM = "enter_colosseum";
	public const string COLOSSEUM_BEST_WIN = "colosseum_best_win";
	public const string INITIAL_TUTORIAL = "initial_tutorial";
	// the hero id saved for each deploy slot
	public static readonly string[] MY_HEROS = { "my_hero_0", "my_hero_1", "my_hero_2", "my_hero_3", "my_hero_4" };
}
