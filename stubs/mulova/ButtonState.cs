// Stand-in for the in-house framework (input.ex): the state of a key; Released is Release under another name.
namespace input.ex
{
	public enum ButtonState { Release, Released = Release }
}
