/*
 * Gets the trade info for one portal spot id. The response is passed on unchanged, because
 * Preprocess does nothing.
 */
using API;

namespace com.evlalix.network 
{
	/**
	 *	種入情報取得
	 */
	internal class PortalTradeInfoRequest : PayloadRequest<MsgPortalTradeinfoResponse>
	{
		private MsgPortalTradeinfoRequest req;

		internal PortalTradeInfoRequest(LzServer server, string spotId) : base(server)
		{
			req = new MsgPortalTradeinfoRequest();
			// The spot id is the only field set on the message.
			req.Spot_id = spotId;
		}

		protected override void Send(APIClient api)
		{
			api.portal_tradeinfo(req, new SuccessCallback(ApiCallback), new FailCallback(ErrorCallback));
		}

		/// <summary>
		/// Left empty, so no time conversion is done on this payload.
		/// </summary>
		protected override void Preprocess(MsgPortalTradeinfoResponse payload)
		{
		}
	}
}
