/*
 * Requests the trade history from the portal API. The call takes no arguments, and the payload is
 * passed on unchanged.
 */
using API;

namespace com.evlalix.network 
{
	/**
	 *	ばらまき履歴
	 */
	internal class MsgPortalTradehistoryRequest : PayloadRequest<MsgPortalTradehistoryResponse>
	{
		internal MsgPortalTradehistoryRequest(LzServer server) : base(server)
		{
		}

		protected override void Send(APIClient api)
		{
			// The endpoint takes no request message, only the two callbacks.
			api.portal_tradehistory( new SuccessCallback(ApiCallback), new FailCallback(ErrorCallback));
		}
		
		/// <summary>
		/// Left empty, so the history payload is not converted.
		/// </summary>
		protected override void Preprocess(MsgPortalTradehistoryResponse payload)
		{
		}
	}
}
