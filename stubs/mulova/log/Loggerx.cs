// Stand-in for the in-house logging (mulova.log): a named logger printing to the console with its level.
using System;

namespace mulova.log
{
	public class Loggerx
	{
		readonly string name;

		public Loggerx(string name) {
			this.name = name;
		}

		public void Debug(string format, params object[] args) { Write("DEBUG", null, format, args); }
		public void Info(string format, params object[] args) { Write("INFO", null, format, args); }
		public void Warn(string format, params object[] args) { Write("WARN", null, format, args); }
		public void Error(string format, params object[] args) { Write("ERROR", null, format, args); }
		public void Error(UnityEngine.Object context, string format, params object[] args) { Write("ERROR", context, format, args); }

		public void Error(UnityEngine.Object context, Exception e) {
			Write("ERROR", context, "{0}", new object[] { e });
		}

		internal void Write(string level, UnityEngine.Object context, string format, object[] args) {
			string msg = args == null || args.Length == 0 ? format : string.Format(format, args);
			string ctx = (object)context == null ? "" : " (" + context.name + ")";
			Console.WriteLine("[" + level + "] " + name + ctx + ": " + msg);
		}
	}
}
