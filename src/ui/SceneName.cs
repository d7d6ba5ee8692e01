/// <summary>
/// Names of the game's scenes, written in lower case.
/// </summary>
public enum SceneName {
	login, city, colosseum, battle, portal, explore, explore_map, tower, den
}
