// Stand-in for the in-house framework (mulova.platform): what the game asks the store/sign-in platform for.
namespace mulova.platform
{
	public interface IPlatformBridge
	{
		string GetServerAddress();
		string GetCdnAddress();
	}
}
