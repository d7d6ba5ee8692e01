/*
 * Adds a typed success callback: the raw answer is cast to T, passed through Preprocess, then
 * handed to success when one is set.
 */
using System;

namespace com.evlalix.network {
	internal abstract class PayloadRequest<T> : LzRequest {
		internal Action<T> success;

		protected PayloadRequest(LzServer server) : base(server) {
		}

		internal void ApiCallback(object payload) {
			// Preprocess changes the answer in place before success sees it; an answer of the
			// wrong type throws at this cast.
			Preprocess((T)payload);
			success?.Invoke((T)payload);
		}

		// turns the answer's times into local times
		protected virtual void Preprocess(T payload) {
		}
	}
}
