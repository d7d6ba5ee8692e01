// Stand-in for the in-house logging (mulova.log): assertion failures, printed as errors.
namespace mulova.log
{
	public static class Assert
	{
		static readonly Loggerx log = new Loggerx("Assert");

		public static void Fail(UnityEngine.Object context, string format, params object[] args) {
			log.Write("ERROR", context, "Assertion failed: " + format, args);
		}
	}
}
