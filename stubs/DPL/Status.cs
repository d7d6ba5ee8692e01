// Stand-in for the platform SDK (DPL): the status of a platform answer.
namespace DPL {
	public enum Status {
		Success,
		InReview,
		NetworkFailed,
		NotLoggedIn
	}
}
