using System;
using API;

namespace com.evlalix.network {
	/// A request whose answer carries nothing; a blocking one shows the NetSyncBlocker until it is answered.
	internal abstract class VoidRequest : LzRequest {
		readonly bool block;
		internal Action success;

		protected VoidRequest(LzServer server, bool block) : base(server) {
			this.block = block;
		}

		internal override void SendWith(APIClient api) {
			if (block) {
				NetSyncBlocker.Show(this);
			}
			Send(api);
		}

		internal void ApiCallback(object payload) {
			if (block) {
				NetSyncBlocker.Hide(this);
			}
			if (success != null) {
				success();
			}
		}

		internal override void ErrorCallback(int code, string msg, string msgCode) {
			if (block) {
				NetSyncBlocker.Hide(this);
			}
			base.ErrorCallback(code, msg, msgCode);
		}
	}
}
