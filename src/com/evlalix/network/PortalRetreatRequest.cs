/*
 * Sends a retreat for one portal spot, given by its id. In the response, ToLocalTime runs on every
 * hero first and then on the spot.
 */
using API;

namespace com.evlalix.network 
{
	/**
	 *	撤退
	 */
	internal class PortalRetreatRequest : PayloadRequest<MsgPortalRetreatResponse>
	{
		private MsgPortalRetreatRequest req;

		internal PortalRetreatRequest(LzServer server, string spotId) : base(server)
		{
			req = new MsgPortalRetreatRequest();
			req.Spot_id = spotId;
		}

		protected override void Send(APIClient api)
		{
			api.portal_retreat(req, new SuccessCallback(ApiCallback), new FailCallback(ErrorCallback));
		}
		
		protected override void Preprocess(MsgPortalRetreatResponse payload)
		{
			// Each returned hero is converted separately, before the spot.
			payload.Heroes.ForEachEx(delegate(MsgHero h) {
				h.ToLocalTime();
			});
			payload.Spot.ToLocalTime();
		}
	}
}
