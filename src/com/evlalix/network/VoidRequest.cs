using System;

namespace com.evlalix.network {
	// answers without payload; answers come at once, so nothing waits to block
	internal abstract class VoidRequest : LzRequest {
		internal Action success;

		protected VoidRequest(LzServer server, bool block) : base(server) {
		}

		internal void ApiCallback(object payload) {
			success?.Invoke();
		}
	}
}
