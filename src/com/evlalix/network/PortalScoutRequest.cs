/*
 * Sends a scout request for one portal spot id. In the response, ToLocalTime runs on every
 * returned hero and then on the spot, in the same way as the retreat request.
 */
using API;
using UnityEngine;

namespace com.evlalix.network 
{
	/**
	*	ポスト詳細取得＋記録
	*/
	internal class PortalScoutRequest : PayloadRequest<MsgPortalScoutResponse>
	{
		private MsgPortalScoutRequest req;

		internal PortalScoutRequest(LzServer server, string spotId) : base(server)
		{
			req = new MsgPortalScoutRequest();
			req.Spot_id = spotId;
		}

		protected override void Send(APIClient api)
		{
			api.portal_scout(req, new SuccessCallback(ApiCallback), new FailCallback(ErrorCallback));
		}

		protected override void Preprocess(MsgPortalScoutResponse payload)
		{
			// Heroes are converted one by one through ForEachEx, then the spot.
			payload.Heroes.ForEachEx(delegate(MsgHero h) {
				h.ToLocalTime();
			});
			payload.Spot.ToLocalTime();
		}
	}
}
