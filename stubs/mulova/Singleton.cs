// Stand-in for the in-house UI framework (mulova): one shared instance of a plain class, made on first use.
public class Singleton<T> where T : class, new()
{
	static T inst;

	public static T Instance {
		get {
			if (inst == null) {
				inst = new T();
			}
			return inst;
		}
	}
}
