// Stand-in for the in-house logging (mulova.log): a named logger printing to the console with its level.
using System;

namespace mulova.log
{
	public class Loggerx
	{
		public enum Level { DEBUG, INFO, WARN, ERROR }

		public static Level minLevel = Level.DEBUG;
		readonly string name;

		public Loggerx(string name) {
			this.name = name;
		}

		public void Debug(string format, params object[] args) { Write(Level.DEBUG, null, format, args); }
		public void Debug(UnityEngine.Object context, string format, params object[] args) { Write(Level.DEBUG, context, format, args); }
		public void Info(string format, params object[] args) { Write(Level.INFO, null, format, args); }
		public void Info(UnityEngine.Object context, string format, params object[] args) { Write(Level.INFO, context, format, args); }
		public void Warn(string format, params object[] args) { Write(Level.WARN, null, format, args); }
		public void Warn(UnityEngine.Object context, string format, params object[] args) { Write(Level.WARN, context, format, args); }
		public void Error(string format, params object[] args) { Write(Level.ERROR, null, format, args); }
		public void Error(UnityEngine.Object context, string format, params object[] args) { Write(Level.ERROR, context, format, args); }

		public void Error(UnityEngine.Object context, Exception e) {
			Write(Level.ERROR, context, "{0}", new object[] { e });
		}

		internal void Write(Level level, UnityEngine.Object context, string format, object[] args) {
			if (level < minLevel) {
				return;
			}
			string msg = format == null ? "" : args == null || args.Length == 0 ? format : string.Format(format, args);
			string ctx = (object)context == null ? "" : " (" + context.name + ")";
			Console.WriteLine("[" + level + "] " + name + ctx + ": " + msg);
		}
	}
}
