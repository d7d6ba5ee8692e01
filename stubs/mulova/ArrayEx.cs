// Stand-in for the in-house helpers (mulova): array helpers.
public static class ArrayEx
{
	public static int FindIndex<T>(T[] array, T item) {
		return array == null ? -1 : System.Array.IndexOf(array, item);
	}
}
