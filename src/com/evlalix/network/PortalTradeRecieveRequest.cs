/*
 * Collects a trade by its trade id. ToLocalTime runs on the returned lord and on the single reward
 * before the payload is passed on.
 */
using API;

namespace com.evlalix.network 
{
	/**
	 *	ばらまき受け取り
	 */
	internal class PortalTradeRecieveRequest : PayloadRequest<MsgPortalTradereceiveResponse>
	{
		private MsgPortalTradereceiveRequest req;

		internal PortalTradeRecieveRequest(LzServer server, string trade_id) : base(server)
		{
			req = new MsgPortalTradereceiveRequest();
			// The trade id is the only field set on the outgoing message.
			req.Trade_id = trade_id;
		}
		
		protected override void Send(APIClient api)
		{
			api.portal_tradereceive(req, new SuccessCallback(ApiCallback), new FailCallback(ErrorCallback));
		}
		
		protected override void Preprocess(MsgPortalTradereceiveResponse payload)
		{
			// Reward is a single object here, not a list, so it is converted directly after the
			// lord.
			payload.Lord.ToLocalTime();
			payload.Reward.ToLocalTime();
		}
	}
}
