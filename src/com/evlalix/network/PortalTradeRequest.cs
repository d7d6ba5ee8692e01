/*
 * Sends a trade request for one portal spot id. Only the returned spot gets ToLocalTime; the rest
 * of the response stays as it was received.
 */
using API;

namespace com.evlalix.network 
{
	/**
	*	謀略依頼（種入）
	*/
	internal class PortalTradeRequest : PayloadRequest<MsgPortalTradeResponse>
	{
		private MsgPortalTradeRequest req;

		internal PortalTradeRequest(LzServer server, string spotId) : base(server)
		{
			req = new MsgPortalTradeRequest();
			// The spot id is the only field set on the message.
			req.Spot_id = spotId;
		}

		protected override void Send(APIClient api)
		{
			api.portal_trade(req, new SuccessCallback(ApiCallback), new FailCallback(ErrorCallback));
		}
		
		protected override void Preprocess(MsgPortalTradeResponse payload)
		{
			// Only the spot is converted; the rest of the response is left as received.
			payload.Spot.ToLocalTime();
		}
	}
}
