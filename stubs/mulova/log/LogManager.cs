// Stand-in for the in-house logging (mulova.log): hands out loggers named after their class.
using System;
using System.Collections.Generic;

namespace mulova.log
{
	public static class LogManager
	{
		static readonly Dictionary<Type, Loggerx> loggers = new Dictionary<Type, Loggerx>();

		public static Loggerx GetLogger(Type type) {
			Loggerx l;
			if (!loggers.TryGetValue(type, out l)) {
				loggers[type] = l = new Loggerx(type.Name);
			}
			return l;
		}
	}
}
