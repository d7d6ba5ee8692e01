// progress: the fill of the level, 0..1
public class HeroLevelProgressData {
	public int oldLevel;
	public float oldProgress;
	public int destLevel;
	public float destProgress;
	public int maxLevel;
}
