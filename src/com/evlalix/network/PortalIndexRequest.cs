/*
 * Loads the portal's starting data with a call that has no parameters. Every spot, the elite entry
 * and every legion in the response get ToLocalTime.
 */
using API;
using UnityEngine;

namespace com.evlalix.network
{
	/**
	*	初期情報取得
	*/
	internal class PortalIndexRequest : PayloadRequest<MsgPortalIndexResponse>
	{
		internal PortalIndexRequest(LzServer server) : base(server)
		{
		}
		
		protected override void Send(APIClient api)
		{
			// The endpoint takes no request message, only the two callbacks.
			api.portal_index(new SuccessCallback(ApiCallback), new FailCallback(ErrorCallback));
		}
		
		protected override void Preprocess(MsgPortalIndexResponse payload)
		{
			payload.Spots.ForEachEx(delegate(MsgPortalSpot s) {
				s.ToLocalTime();
			});
			// Devan_elite is a single object, converted between the spot and legion lists.
			payload.Devan_elite.ToLocalTime();
			payload.Legions.ForEachEx(delegate(MsgLegion l) {
				l.ToLocalTime();
			});
		}
	}
}
