using System;

namespace com.evlalix.network {
	internal abstract class PayloadRequest<T> : LzRequest {
		internal Action<T> success;

		protected PayloadRequest(LzServer server) : base(server) {
		}

		internal void ApiCallback(object payload) {
			T res = (T)payload;
			Preprocess(res);
			if (success != null) {
				success(res);
			}
		}

		// turns the answer's times into local times
		protected virtual void Preprocess(T payload) {
		}
	}
}
