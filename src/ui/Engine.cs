/// <summary>
/// Holds one shared InputListenerStack, created once when the class initializes.
/// </summary>
public static class Engine {
	public static readonly InputListenerStack InputListenerStack = new InputListenerStack();
}
