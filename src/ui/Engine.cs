// The game's input root.
public static class Engine {
	public static readonly InputListenerStack InputListenerStack = new InputListenerStack();
}
