// Stand-in for the platform SDK (DPL): one platform answer.
namespace DPL {
	public class Result {
		public Status status;
		public string message;
		public string data;

		public Result(Status status, string message, string data) {
			this.status = status;
			this.message = message;
			this.data = data;
		}
	}
}
